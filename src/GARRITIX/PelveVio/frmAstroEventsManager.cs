/*
 * Keeps the dated events for the astro chart loaded in the main chart form, shows them in a
 * Telerik grid and writes changes to the SQLite AstroEvents table. GetEventData filters the shared
 * event list by the loaded chart id and binds the result to the grid. Each add, update, delete or
 * aspect change writes to the database and then calls GetEventData; add, update and delete first
 * reload the shared list through frmAstroChart. Ticking a row's Selected cell makes that event the
 * single selected one, and the File menu and the aspect button act on it. The form will not close
 * while a grid row differs from its stored record.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using GARRITIX.PelveVio.My;
using GARRITIX.PelveVio.My.Resources;
using GARRITIX.PelveVio.TransitsToNatal;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// A designer-generated RadForm. Every control field is reached through a property whose setter
    /// wires that control's event handlers, so InitializeComponent only has to assign the
    /// properties.
    /// </summary>
    [DesignerGenerated()]
    public class frmAstroEventsManager : RadForm
    {
        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        System.ComponentModel.IContainer components;

        TableLayoutPanel _TableLayoutPanel1;
        RadGridView _RadGridViewAstroEvents;
        RadLabel _RadLabel1;
        RadButton _RadButtonClose;
        RadButton _RadButtonAddGoToEvent;
        TableLayoutPanel _TableLayoutPanel4;
        RadCheckBox _RadCheckBoxEditAspectText;
        RadCheckBox _RadCheckBoxAutoSyncOnRecordClick;
        RadDropDownButton _RadDropDownButtonHelp;
        RadMenu _RadMenuEvents;
        RadMenuItem _RadMenuItemFile;
        RadMenuItem _RadMenuItemUpdateSelectedEvent;
        RadMenuItem _RadMenuItemDeleteSelectedEvent;
        RadMenuSeparatorItem _RadMenuSeparatorItem1;
        RadMenuItem _RadMenuItemClearSelectedAspects;
        TableLayoutPanel _TableLayoutPanel2;
        RadButton _RadButtonAddEvent;
        RadButton _RadButtonAddAspect;
        RadTextBoxControl _RadTextBoxControlEventsText;
        HelpProvider _HelpProvider;
        RadMenuItem _RadMenuItemhelpEventManager;
        RadMenuHeaderItem _RadMenuHeaderItem1;
        RadMenuSeparatorItem _RadMenuSeparatorItem2;
        RadMenuSeparatorItem _RadMenuSeparatorItem3;
        RadMenuItem _RadMenuItemHelpAspectsSymbols;
        RadMenuItem _RadMenuItemHelpTimeLine;

        bool boolLoading;

        /// <summary>
        /// Bold version of the system dialog font. ViewCellFormatting applies it to header cells;
        /// FormClosing disposes it.
        /// </summary>
        readonly Font _myCustomFont;

        /// <summary>
        /// Verdana 10 title-bar font. It is applied only on the large-screen path in the
        /// constructor, but FormClosing disposes it in every case.
        /// </summary>
        readonly Font _titleFont;

        /// <summary>
        /// Primary screen width and height, read once in the constructor to decide whether the
        /// title bar gets scaled up.
        /// </summary>
        readonly int _intX;
        readonly int _intY;

        /// <summary>
        /// Id of the event row last clicked, ticked for deletion or ticked for update. It stays 0
        /// until one of those stores an id. UpdateSelectedEvent compares it with the ticked row to
        /// choose where the event text comes from.
        /// </summary>
        int _recordID;

        /// <summary>
        /// Extra height added when an editor grows to fit its text. It starts at 10 and becomes the
        /// editor font height once an editor is initialised.
        /// </summary>
        int _lineHeight;

        /// <summary>
        /// MinSize of the first text editor the grid opened. Later editors are reset to it, so
        /// growth from an earlier edit does not carry over.
        /// </summary>
        Size _cacheMinSize;

        /// <summary>
        /// Aspect text that is being built up or was read from the ticked row. It is reset at the
        /// start of each aspect operation.
        /// </summary>
        string _aspectText;
        /// <summary>
        /// Score of the clicked or ticked event. CellClick stores it only when the value is 10 or
        /// less.
        /// </summary>
        double _eventScore;

        /// <summary>
        /// Text of the chart form's mode drop-down, such as Transit, Secondary or Solar Arc. It
        /// decides how an aspect line is written.
        /// </summary>
        string _trSecSa;

        /// <summary>
        /// Grid font for the EventAspects column. It uses the PelveVio font family at the global
        /// aspect-grid size so that glyph characters render.
        /// </summary>
        readonly Font _astroTextFont;

        /// <summary>
        /// Hidden form created in the constructor. The help calls use it as the owner window after
        /// making sure its handle exists.
        /// </summary>
        Form _hForm;

        /// <summary>
        /// Standard designer dispose. Components are disposed only on an explicit dispose, and the
        /// base dispose runs even if that throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the layout in four rows: the File menu, the events grid, an action strip and a
        /// bottom strip. The action strip holds Sync, the event text box, Add Event and Add Aspect;
        /// the bottom strip holds Help, the auto-sync check box, a hint label and Close. The form
        /// has a fixed border with no maximise box. KeyPreview is on so the form sees F1 before
        /// child controls do. The Edit Aspect text check box sits inside the grid and is hidden.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroEventsManager));
            TableLayoutPanel1 = new TableLayoutPanel();
            RadGridViewAstroEvents = new RadGridView();
            RadCheckBoxEditAspectText = new RadCheckBox();
            TableLayoutPanel2 = new TableLayoutPanel();
            RadTextBoxControlEventsText = new RadTextBoxControl();
            RadButtonAddAspect = new RadButton();
            RadButtonAddEvent = new RadButton();
            RadButtonAddGoToEvent = new RadButton();
            TableLayoutPanel4 = new TableLayoutPanel();
            RadCheckBoxAutoSyncOnRecordClick = new RadCheckBox();
            RadButtonClose = new RadButton();
            RadDropDownButtonHelp = new RadDropDownButton();
            RadMenuHeaderItem1 = new RadMenuHeaderItem();
            RadMenuSeparatorItem2 = new RadMenuSeparatorItem();
            RadMenuItemhelpEventManager = new RadMenuItem();
            RadLabel1 = new RadLabel();
            RadMenuEvents = new RadMenu();
            RadMenuItemFile = new RadMenuItem();
            RadMenuItemUpdateSelectedEvent = new RadMenuItem();
            RadMenuItemClearSelectedAspects = new RadMenuItem();
            RadMenuSeparatorItem1 = new RadMenuSeparatorItem();
            RadMenuItemDeleteSelectedEvent = new RadMenuItem();
            HelpProvider = new HelpProvider();
            RadMenuSeparatorItem3 = new RadMenuSeparatorItem();
            RadMenuItemHelpAspectsSymbols = new RadMenuItem();
            RadMenuItemHelpTimeLine = new RadMenuItem();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadGridViewAstroEvents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadGridViewAstroEvents.MasterTemplate).BeginInit();
            RadGridViewAstroEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadCheckBoxEditAspectText).BeginInit();
            TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadTextBoxControlEventsText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddAspect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddEvent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddGoToEvent).BeginInit();
            TableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadCheckBoxAutoSyncOnRecordClick).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadDropDownButtonHelp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadMenuEvents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 3;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.9637009f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 96.76113f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.42915f));
            TableLayoutPanel1.Controls.Add(RadGridViewAstroEvents, 1, 1);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel2, 1, 2);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel4, 1, 3);
            TableLayoutPanel1.Controls.Add(RadMenuEvents, 1, 0);
            TableLayoutPanel1.Dock = DockStyle.Fill;
            TableLayoutPanel1.Location = new Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 4;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 6.650831f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 67.60259f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.25486f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.44708f));
            TableLayoutPanel1.Size = new Size(589, 463);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // RadGridViewAstroEvents
            // 
            RadGridViewAstroEvents.Controls.Add(RadCheckBoxEditAspectText);
            RadGridViewAstroEvents.Dock = DockStyle.Fill;
            RadGridViewAstroEvents.Location = new Point(8, 33);
            RadGridViewAstroEvents.Name = "RadGridViewAstroEvents";
            RadGridViewAstroEvents.Size = new Size(563, 307);
            RadGridViewAstroEvents.TabIndex = 55;
            RadGridViewAstroEvents.TabStop = false;
            RadGridViewAstroEvents.Text = "DataGridViewListAstrocharts";
            // 
            // RadCheckBoxEditAspectText
            // 
            RadCheckBoxEditAspectText.Location = new Point(130, 248);
            RadCheckBoxEditAspectText.Name = "RadCheckBoxEditAspectText";
            RadCheckBoxEditAspectText.Size = new Size(98, 18);
            RadCheckBoxEditAspectText.TabIndex = 57;
            RadCheckBoxEditAspectText.Text = "Edit Aspect text";
            RadCheckBoxEditAspectText.Visible = false;
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            TableLayoutPanel2.ColumnCount = 4;
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.79958f));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.98539f));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.00626f));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            TableLayoutPanel2.Controls.Add(RadTextBoxControlEventsText, 1, 0);
            TableLayoutPanel2.Controls.Add(RadButtonAddAspect, 3, 0);
            TableLayoutPanel2.Controls.Add(RadButtonAddEvent, 2, 0);
            TableLayoutPanel2.Controls.Add(RadButtonAddGoToEvent, 0, 0);
            TableLayoutPanel2.Dock = DockStyle.Fill;
            TableLayoutPanel2.Location = new Point(8, 346);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 1;
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            TableLayoutPanel2.Size = new Size(563, 60);
            TableLayoutPanel2.TabIndex = 58;
            // 
            // RadTextBoxControlEventsText
            // 
            RadTextBoxControlEventsText.AcceptsReturn = true;
            RadTextBoxControlEventsText.AcceptsTab = true;
            RadTextBoxControlEventsText.AutoScroll = true;
            RadTextBoxControlEventsText.Dock = DockStyle.Fill;
            RadTextBoxControlEventsText.Location = new Point(87, 5);
            RadTextBoxControlEventsText.Multiline = true;
            RadTextBoxControlEventsText.Name = "RadTextBoxControlEventsText";
            RadTextBoxControlEventsText.Size = new Size(106, 50);
            RadTextBoxControlEventsText.TabIndex = 58;
            RadTextBoxControlEventsText.TabStop = false;
            // 
            // RadButtonAddAspect
            // 
            RadButtonAddAspect.Dock = DockStyle.Fill;
            RadButtonAddAspect.Image = Resources.table_add_with_conj28;
            RadButtonAddAspect.Location = new Point(359, 5);
            RadButtonAddAspect.Name = "RadButtonAddAspect";
            RadButtonAddAspect.Size = new Size(199, 50);
            RadButtonAddAspect.TabIndex = 3;
            RadButtonAddAspect.TabStop = false;
            RadButtonAddAspect.Text = "Add Aspect from Aspect Grid  ";
            RadButtonAddAspect.TextAlignment = ContentAlignment.MiddleRight;
            // 
            // RadButtonAddEvent
            // 
            RadButtonAddEvent.Dock = DockStyle.Fill;
            RadButtonAddEvent.Image = Resources.clock_add28;
            RadButtonAddEvent.Location = new Point(201, 5);
            RadButtonAddEvent.Name = "RadButtonAddEvent";
            RadButtonAddEvent.Size = new Size(150, 50);
            RadButtonAddEvent.TabIndex = 4;
            RadButtonAddEvent.TabStop = false;
            RadButtonAddEvent.Text = "Add Event from Chart  ";
            RadButtonAddEvent.TextAlignment = ContentAlignment.MiddleRight;
            // 
            // RadButtonAddGoToEvent
            // 
            RadButtonAddGoToEvent.Dock = DockStyle.Fill;
            RadButtonAddGoToEvent.Location = new Point(5, 5);
            RadButtonAddGoToEvent.Name = "RadButtonAddGoToEvent";
            RadButtonAddGoToEvent.Size = new Size(74, 50);
            RadButtonAddGoToEvent.TabIndex = 0;
            RadButtonAddGoToEvent.TabStop = false;
            RadButtonAddGoToEvent.Text = "Sync";
            // 
            // TableLayoutPanel4
            // 
            TableLayoutPanel4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            TableLayoutPanel4.ColumnCount = 4;
            TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108f));
            TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.17344f));
            TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55.82656f));
            TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            TableLayoutPanel4.Controls.Add(RadCheckBoxAutoSyncOnRecordClick, 1, 0);
            TableLayoutPanel4.Controls.Add(RadButtonClose, 3, 0);
            TableLayoutPanel4.Controls.Add(RadDropDownButtonHelp, 0, 0);
            TableLayoutPanel4.Controls.Add(RadLabel1, 2, 0);
            TableLayoutPanel4.Dock = DockStyle.Fill;
            TableLayoutPanel4.Location = new Point(8, 412);
            TableLayoutPanel4.Name = "TableLayoutPanel4";
            TableLayoutPanel4.RowCount = 1;
            TableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            TableLayoutPanel4.Size = new Size(563, 48);
            TableLayoutPanel4.TabIndex = 56;
            // 
            // RadCheckBoxAutoSyncOnRecordClick
            // 
            RadCheckBoxAutoSyncOnRecordClick.Location = new Point(87, 5);
            RadCheckBoxAutoSyncOnRecordClick.Name = "RadCheckBoxAutoSyncOnRecordClick";
            RadCheckBoxAutoSyncOnRecordClick.Size = new Size(92, 32);
            RadCheckBoxAutoSyncOnRecordClick.TabIndex = 58;
            RadCheckBoxAutoSyncOnRecordClick.Text = "<html><p>Auto Sync on</p><p>selected record</p></html>";
            // 
            // RadButtonClose
            // 
            RadButtonClose.Dock = DockStyle.Fill;
            RadButtonClose.Location = new Point(360, 5);
            RadButtonClose.Name = "RadButtonClose";
            RadButtonClose.Size = new Size(198, 38);
            RadButtonClose.TabIndex = 56;
            RadButtonClose.TabStop = false;
            RadButtonClose.Text = "&Close";
            // 
            // RadDropDownButtonHelp
            // 
            RadDropDownButtonHelp.Image = (Image)resources.GetObject("RadDropDownButtonHelp.Image");
            RadDropDownButtonHelp.ImageAlignment = ContentAlignment.MiddleCenter;
            RadDropDownButtonHelp.Items.AddRange(new RadItem[] { RadMenuHeaderItem1, RadMenuSeparatorItem2, RadMenuItemhelpEventManager, RadMenuSeparatorItem3, RadMenuItemHelpAspectsSymbols, RadMenuItemHelpTimeLine });
            RadDropDownButtonHelp.Location = new Point(5, 5);
            RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            RadDropDownButtonHelp.Size = new Size(74, 38);
            RadDropDownButtonHelp.TabIndex = 374;
            RadDropDownButtonHelp.TabStop = false;
            RadDropDownButtonHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // RadMenuHeaderItem1
            // 
            RadMenuHeaderItem1.AccessibleDescription = "Help";
            RadMenuHeaderItem1.AccessibleName = "Help";
            RadMenuHeaderItem1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
            RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            RadMenuHeaderItem1.Text = "Help";
            // 
            // RadMenuSeparatorItem2
            // 
            RadMenuSeparatorItem2.AccessibleDescription = "RadMenuSeparatorItem2";
            RadMenuSeparatorItem2.AccessibleName = "RadMenuSeparatorItem2";
            RadMenuSeparatorItem2.Name = "RadMenuSeparatorItem2";
            RadMenuSeparatorItem2.Text = "RadMenuSeparatorItem2";
            // 
            // RadMenuItemhelpEventManager
            // 
            RadMenuItemhelpEventManager.AccessibleDescription = "This Window - Event Manager";
            RadMenuItemhelpEventManager.AccessibleName = "This Window - Event Manager";
            RadMenuItemhelpEventManager.Name = "RadMenuItemhelpEventManager";
            RadMenuItemhelpEventManager.Text = "This Window - Event Manager";
            // 
            // RadLabel1
            // 
            RadLabel1.Dock = DockStyle.Right;
            RadLabel1.Location = new Point(264, 5);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.Size = new Size(88, 32);
            RadLabel1.TabIndex = 57;
            RadLabel1.Text = "<html><p>Click a record to </p><p>view Event Text</p></html>";
            // 
            // RadMenuEvents
            // 
            RadMenuEvents.Items.AddRange(new RadItem[] { RadMenuItemFile });
            RadMenuEvents.Location = new Point(8, 3);
            RadMenuEvents.Name = "RadMenuEvents";
            RadMenuEvents.Size = new Size(563, 20);
            RadMenuEvents.TabIndex = 57;
            RadMenuEvents.Text = "RadMenu1";
            // 
            // RadMenuItemFile
            // 
            RadMenuItemFile.AccessibleDescription = "File";
            RadMenuItemFile.AccessibleName = "File";
            RadMenuItemFile.Items.AddRange(new RadItem[] { RadMenuItemUpdateSelectedEvent, RadMenuItemClearSelectedAspects, RadMenuSeparatorItem1, RadMenuItemDeleteSelectedEvent });
            RadMenuItemFile.Name = "RadMenuItemFile";
            RadMenuItemFile.Text = "File";
            // 
            // RadMenuItemUpdateSelectedEvent
            // 
            RadMenuItemUpdateSelectedEvent.AccessibleDescription = "Update Selected Event";
            RadMenuItemUpdateSelectedEvent.AccessibleName = "Update Selected Event";
            RadMenuItemUpdateSelectedEvent.Image = Resources.update;
            RadMenuItemUpdateSelectedEvent.Name = "RadMenuItemUpdateSelectedEvent";
            RadMenuItemUpdateSelectedEvent.Text = "Update Selected Event";
            // 
            // RadMenuItemClearSelectedAspects
            // 
            RadMenuItemClearSelectedAspects.AccessibleDescription = "Clear Selected Aspects";
            RadMenuItemClearSelectedAspects.AccessibleName = "Clear Selected Aspects";
            RadMenuItemClearSelectedAspects.Image = Resources.bullet_delete;
            RadMenuItemClearSelectedAspects.Name = "RadMenuItemClearSelectedAspects";
            RadMenuItemClearSelectedAspects.Text = "Clear Selected Aspects";
            // 
            // RadMenuSeparatorItem1
            // 
            RadMenuSeparatorItem1.AccessibleDescription = "RadMenuSeparatorItem1";
            RadMenuSeparatorItem1.AccessibleName = "RadMenuSeparatorItem1";
            RadMenuSeparatorItem1.Name = "RadMenuSeparatorItem1";
            RadMenuSeparatorItem1.Text = "RadMenuSeparatorItem1";
            // 
            // RadMenuItemDeleteSelectedEvent
            // 
            RadMenuItemDeleteSelectedEvent.AccessibleDescription = "Delete Selected Event";
            RadMenuItemDeleteSelectedEvent.AccessibleName = "Delete Selected Event";
            RadMenuItemDeleteSelectedEvent.Image = Resources.delete;
            RadMenuItemDeleteSelectedEvent.Name = "RadMenuItemDeleteSelectedEvent";
            RadMenuItemDeleteSelectedEvent.Text = "Delete Selected Event";
            // 
            // RadMenuSeparatorItem3
            // 
            RadMenuSeparatorItem3.AccessibleDescription = "RadMenuSeparatorItem3";
            RadMenuSeparatorItem3.AccessibleName = "RadMenuSeparatorItem3";
            RadMenuSeparatorItem3.Name = "RadMenuSeparatorItem3";
            RadMenuSeparatorItem3.Text = "RadMenuSeparatorItem3";
            // 
            // RadMenuItemHelpAspectsSymbols
            // 
            RadMenuItemHelpAspectsSymbols.AccessibleDescription = "Aspects/Symbols";
            RadMenuItemHelpAspectsSymbols.AccessibleName = "Aspects/Symbols";
            RadMenuItemHelpAspectsSymbols.Name = "RadMenuItemHelpAspectsSymbols";
            RadMenuItemHelpAspectsSymbols.Text = "Aspects/Symbols";
            // 
            // RadMenuItemHelpTimeLine
            // 
            RadMenuItemHelpTimeLine.AccessibleDescription = "Time Line Charting";
            RadMenuItemHelpTimeLine.AccessibleName = "Time Line Charting";
            RadMenuItemHelpTimeLine.Name = "RadMenuItemHelpTimeLine";
            RadMenuItemHelpTimeLine.Text = "Time Line Charting";
            // 
            // frmAstroEventsManager
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(589, 463);
            Controls.Add(TableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmAstroEventsManager";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Event Manager";
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RadGridViewAstroEvents.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadGridViewAstroEvents).EndInit();
            RadGridViewAstroEvents.ResumeLayout(false);
            RadGridViewAstroEvents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RadCheckBoxEditAspectText).EndInit();
            TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RadTextBoxControlEventsText).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddAspect).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddEvent).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonAddGoToEvent).EndInit();
            TableLayoutPanel4.ResumeLayout(false);
            TableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RadCheckBoxAutoSyncOnRecordClick).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadButtonClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadDropDownButtonHelp).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadMenuEvents).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Plain accessor. Like every setter here, it is marked Synchronized, which locks on the
        /// form instance while assigning.
        /// </summary>
        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get { return _TableLayoutPanel1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel1 = value; }
        }

        /// <summary>
        /// Assigning the grid moves all nine of its event handlers from the old control to the new
        /// one. Swapping the grid at runtime therefore keeps formatting, clicks, edits and grouping
        /// wired.
        /// </summary>
        internal virtual RadGridView RadGridViewAstroEvents
        {
            get { return _RadGridViewAstroEvents; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on each set, but removing it still detaches the earlier
                // subscription, because delegate equality compares target and method.
                CellFormattingEventHandler CellFormattingEventHandler = RadGridViewAstroEvents_CellFormatting;

                GridViewCellEventHandler CellClickEventHandler = RadGridViewAstroEvents_CellClick;

                GroupSummaryEvaluateEventHandler GroupSummaryEvaluateEventHandler = DataGridViewListAstrocharts_GroupSummaryEvaluate;

                GridViewCellEventHandler CellEndEditEventHandler = RadGridViewAstroEvents_CellEndEdit;

                EventHandler ValueChangedEventHandler = RadGridViewAstroEvents_ValueChanged;

                GridViewCellEventHandler CellDoubleClickEventHandler = DataGridViewListAstrocharts_CellDoubleClick;
                CellFormattingEventHandler ViewCellFormattingEventHandler = DataGridViewListAstrocharts_ViewCellFormatting;
                GridViewCellEventHandler CellEditorInitializedEventHandler = RadGridViewAstroEvents_CellEditorInitialized;
                RowFormattingEventHandler ViewRowFormattingEventHandler = DataGridViewListAstrocharts_ViewRowFormatting;

                // Detach first so that the old grid no longer calls into this form after it has
                // been replaced.
                if (_RadGridViewAstroEvents != null)
                {
                    _RadGridViewAstroEvents.CellFormatting -= CellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellClick -= CellClickEventHandler;
                    _RadGridViewAstroEvents.GroupSummaryEvaluate -= GroupSummaryEvaluateEventHandler;
                    _RadGridViewAstroEvents.CellEndEdit -= CellEndEditEventHandler;
                    _RadGridViewAstroEvents.ValueChanged -= ValueChangedEventHandler;
                    _RadGridViewAstroEvents.CellDoubleClick -= CellDoubleClickEventHandler;
                    _RadGridViewAstroEvents.ViewCellFormatting -= ViewCellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellEditorInitialized -= CellEditorInitializedEventHandler;
                    _RadGridViewAstroEvents.ViewRowFormatting -= ViewRowFormattingEventHandler;
                }

                _RadGridViewAstroEvents = value;
                // Assigning null leaves the grid field empty with nothing subscribed.
                if (_RadGridViewAstroEvents != null)
                {
                    _RadGridViewAstroEvents.CellFormatting += CellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellClick += CellClickEventHandler;
                    _RadGridViewAstroEvents.GroupSummaryEvaluate += GroupSummaryEvaluateEventHandler;
                    _RadGridViewAstroEvents.CellEndEdit += CellEndEditEventHandler;
                    _RadGridViewAstroEvents.ValueChanged += ValueChangedEventHandler;
                    _RadGridViewAstroEvents.CellDoubleClick += CellDoubleClickEventHandler;
                    _RadGridViewAstroEvents.ViewCellFormatting += ViewCellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellEditorInitialized += CellEditorInitializedEventHandler;
                    _RadGridViewAstroEvents.ViewRowFormatting += ViewRowFormattingEventHandler;
                }
            }
        }

        internal virtual RadLabel RadLabel1
        {
            get { return _RadLabel1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabel1 = value; }
        }

        /// <summary>
        /// Close button. Its handler checks for unsaved rows before closing.
        /// </summary>
        internal virtual RadButton RadButtonClose
        {
            get { return _RadButtonClose; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadButtonClose_Click;

                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click -= ClickEventHandler;
                }

                _RadButtonClose = value;
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The button captioned Sync is wired to RadButtonAddEventText_Click, which asks the chart
        /// form to move to the ticked event.
        /// </summary>
        internal virtual RadButton RadButtonAddGoToEvent
        {
            get { return _RadButtonAddGoToEvent; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadButtonAddEventText_Click;

                if (_RadButtonAddGoToEvent != null)
                {
                    _RadButtonAddGoToEvent.Click -= ClickEventHandler;
                }

                _RadButtonAddGoToEvent = value;
                if (_RadButtonAddGoToEvent != null)
                {
                    _RadButtonAddGoToEvent.Click += ClickEventHandler;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel4
        {
            get { return _TableLayoutPanel4; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel4 = value; }
        }

        internal virtual RadCheckBox RadCheckBoxEditAspectText
        {
            get { return _RadCheckBoxEditAspectText; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadCheckBoxEditAspectText = value; }
        }

        internal virtual RadCheckBox RadCheckBoxAutoSyncOnRecordClick
        {
            get { return _RadCheckBoxAutoSyncOnRecordClick; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadCheckBoxAutoSyncOnRecordClick = value; }
        }

        RadDropDownButton RadDropDownButtonHelp
        {
            get { return _RadDropDownButtonHelp; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadDropDownButtonHelp = value; }
        }

        internal virtual RadMenu RadMenuEvents
        {
            get { return _RadMenuEvents; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuEvents = value; }
        }

        internal virtual RadMenuItem RadMenuItemFile
        {
            get { return _RadMenuItemFile; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuItemFile = value; }
        }

        /// <summary>
        /// The Update Selected Event menu item runs RadMenuItemSaveEvent_Click, which calls
        /// UpdateSelectedEvent.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemUpdateSelectedEvent
        {
            get { return _RadMenuItemUpdateSelectedEvent; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemSaveEvent_Click;

                if (_RadMenuItemUpdateSelectedEvent != null)
                {
                    _RadMenuItemUpdateSelectedEvent.Click -= ClickEventHandler;
                }

                _RadMenuItemUpdateSelectedEvent = value;
                if (_RadMenuItemUpdateSelectedEvent != null)
                {
                    _RadMenuItemUpdateSelectedEvent.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The Delete Selected Event menu item leads to DeleteSelectedEvent.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemDeleteSelectedEvent
        {
            get { return _RadMenuItemDeleteSelectedEvent; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemDeleteSelectedEvent_Click;

                if (_RadMenuItemDeleteSelectedEvent != null)
                {
                    _RadMenuItemDeleteSelectedEvent.Click -= ClickEventHandler;
                }

                _RadMenuItemDeleteSelectedEvent = value;
                if (_RadMenuItemDeleteSelectedEvent != null)
                {
                    _RadMenuItemDeleteSelectedEvent.Click += ClickEventHandler;
                }
            }
        }

        internal virtual RadMenuSeparatorItem RadMenuSeparatorItem1
        {
            get { return _RadMenuSeparatorItem1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuSeparatorItem1 = value; }
        }

        /// <summary>
        /// The Clear Selected Aspects menu item leads to ClearSelectedAspects.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemClearSelectedAspects
        {
            get { return _RadMenuItemClearSelectedAspects; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemClearSelectedAspects_Click;

                if (_RadMenuItemClearSelectedAspects != null)
                {
                    _RadMenuItemClearSelectedAspects.Click -= ClickEventHandler;
                }

                _RadMenuItemClearSelectedAspects = value;
                if (_RadMenuItemClearSelectedAspects != null)
                {
                    _RadMenuItemClearSelectedAspects.Click += ClickEventHandler;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel2
        {
            get { return _TableLayoutPanel2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TableLayoutPanel2 = value; }
        }

        /// <summary>
        /// Add Event button. It inserts a blank event for the loaded chart and rebinds.
        /// </summary>
        internal virtual RadButton RadButtonAddEvent
        {
            get { return _RadButtonAddEvent; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadButtonAddEvent_Click;

                if (_RadButtonAddEvent != null)
                {
                    _RadButtonAddEvent.Click -= ClickEventHandler;
                }

                _RadButtonAddEvent = value;
                if (_RadButtonAddEvent != null)
                {
                    _RadButtonAddEvent.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Add Aspect button. It appends the first ticked aspect from the chart form's aspect grid
        /// to the selected events.
        /// </summary>
        internal virtual RadButton RadButtonAddAspect
        {
            get { return _RadButtonAddAspect; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadButtonAddAspect_Click;

                if (_RadButtonAddAspect != null)
                {
                    _RadButtonAddAspect.Click -= ClickEventHandler;
                }

                _RadButtonAddAspect = value;
                if (_RadButtonAddAspect != null)
                {
                    _RadButtonAddAspect.Click += ClickEventHandler;
                }
            }
        }

        internal virtual RadTextBoxControl RadTextBoxControlEventsText
        {
            get { return _RadTextBoxControlEventsText; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadTextBoxControlEventsText = value; }
        }

        /// <summary>
        /// Its HelpNamespace is filled in Load with the path to the compiled help file. Every help
        /// handler passes that path to Help.ShowHelp.
        /// </summary>
        internal virtual HelpProvider HelpProvider
        {
            get { return _HelpProvider; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _HelpProvider = value; }
        }

        /// <summary>
        /// Help menu entry that opens the Event Manager topic.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemhelpEventManager
        {
            get { return _RadMenuItemhelpEventManager; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemhelpEventManager_Click;

                if (_RadMenuItemhelpEventManager != null)
                {
                    _RadMenuItemhelpEventManager.Click -= ClickEventHandler;
                }

                _RadMenuItemhelpEventManager = value;
                if (_RadMenuItemhelpEventManager != null)
                {
                    _RadMenuItemhelpEventManager.Click += ClickEventHandler;
                }
            }
        }

        internal virtual RadMenuHeaderItem RadMenuHeaderItem1
        {
            get { return _RadMenuHeaderItem1; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuHeaderItem1 = value; }
        }

        internal virtual RadMenuSeparatorItem RadMenuSeparatorItem2
        {
            get { return _RadMenuSeparatorItem2; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuSeparatorItem2 = value; }
        }

        internal virtual RadMenuSeparatorItem RadMenuSeparatorItem3
        {
            get { return _RadMenuSeparatorItem3; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadMenuSeparatorItem3 = value; }
        }

        /// <summary>
        /// Help menu entry that shows the separate aspects and symbols form rather than the help
        /// file.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemHelpAspectsSymbols
        {
            get { return _RadMenuItemHelpAspectsSymbols; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemHelpAspectsSymbols_Click;

                if (_RadMenuItemHelpAspectsSymbols != null)
                {
                    _RadMenuItemHelpAspectsSymbols.Click -= ClickEventHandler;
                }

                _RadMenuItemHelpAspectsSymbols = value;
                if (_RadMenuItemHelpAspectsSymbols != null)
                {
                    _RadMenuItemHelpAspectsSymbols.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Help menu entry that opens the time line charting topic.
        /// </summary>
        internal virtual RadMenuItem RadMenuItemHelpTimeLine
        {
            get { return _RadMenuItemHelpTimeLine; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = RadMenuItemHelpTimeLine_Click;

                if (_RadMenuItemHelpTimeLine != null)
                {
                    _RadMenuItemHelpTimeLine.Click -= ClickEventHandler;
                }

                _RadMenuItemHelpTimeLine = value;
                if (_RadMenuItemHelpTimeLine != null)
                {
                    _RadMenuItemHelpTimeLine.Click += ClickEventHandler;
                }
            }
        }

        void frmAstroEvents_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the three fonts this form created and restores the normal cursor. The cursor
        /// matters if a wait cursor was still set when the form closed.
        /// </summary>
        void frmAstroEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            _titleFont?.Dispose();
            _myCustomFont?.Dispose();
            _astroTextFont?.Dispose();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Prepares the form before first display. It points the help provider at the .chm beside
        /// the executable and formats the chart form's natal aspect grid. It then binds the events
        /// inside BeginUpdate/EndUpdate so the grid redraws once rather than after every column
        /// change.
        /// </summary>
        void frmAstroEvents_Load(object sender, EventArgs e)
        {
            boolLoading = true;
            HelpProvider.HelpNamespace = Application.StartupPath + @"\Help\PelveVio Help.chm";
            RadButtonAddGoToEvent.ButtonElement.ToolTipText = "Sync Astro Chart with a selected Event date";

            // The natal aspect grid on the chart form is formatted here because Add Aspect later
            // reads the ticks made in it.
            MyProject.Forms.frmAstroChart.FormatAspectGrid(MyProject.Forms.frmAstroChart.RadGridViewNatalAspects);
            bool natDate = MyProject.Forms.frmAstroChart.RadToggleButtonShowEventDates.IsChecked;
            RadGridViewAstroEvents.TableElement.BeginUpdate();
            GetEventData();
            RadGridViewAstroEvents.TableElement.EndUpdate();

            boolLoading = false;
        }

        /// <summary>
        /// Rebuilds astroFinance.NewAstroEventsInstance as the subset of the global event list
        /// whose RecordFkid equals the loaded chart's id. It rebinds the grid to that subset and
        /// reapplies all column settings. The other handlers call it after each database change,
        /// and they rely on NewAstroEventsInstance matching the rows shown.
        /// </summary>
        internal void GetEventData()
        {
            // FindAll returns a new list. Handlers that run through NewAstroEventsInstance after
            // calling this method see the new list, not the one they held before.
            astroFinance.NewAstroEventsInstance = astroFinance.InstanceOfListOfAstroEvents.FindAll(p => p.RecordFkid == astroGlobals.RecordIdOfLoadedAstroChart);
            // Resets the binding first so the grid rebinds to the freshly filtered list.
            RadGridViewAstroEvents.DataSource = DBNull.Value;
            RadGridViewAstroEvents.DataSource = astroFinance.NewAstroEventsInstance;

            // Rows grow to fit multi-line text. Filtering through the filter row is off, but the
            // search row is on. Grid-side add and delete are off, so rows change only through the
            // buttons and menu.
            RadGridViewAstroEvents.AutoSizeRows = true;
            RadGridViewAstroEvents.EnableFiltering = false;
            RadGridViewAstroEvents.MasterTemplate.ShowHeaderCellButtons = true;
            RadGridViewAstroEvents.MasterTemplate.ShowFilteringRow = true;
            RadGridViewAstroEvents.AllowSearchRow = true;
            RadGridViewAstroEvents.MultiSelect = false;
            RadGridViewAstroEvents.AllowEditRow = true;
            // No row is current after a rebind, so nothing looks selected until the user clicks.
            RadGridViewAstroEvents.CurrentRow = null;
            RadGridViewAstroEvents.AutoScroll = true;
            RadGridViewAstroEvents.AllowAddNewRow = false;
            RadGridViewAstroEvents.AllowDeleteRow = false;
            RadGridViewAstroEvents.EnableGrouping = true;
            RadGridViewAstroEvents.MasterView.TableHeaderRow.MinHeight = 30;
            RadGridViewAstroEvents.AllowColumnChooser = true;
            RadGridViewAstroEvents.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            RadGridViewAstroEvents.Columns["EventDate"].ReadOnly = true;
            RadGridViewAstroEvents.Columns["EventTime"].ReadOnly = true;
            // EventText is read-only in the grid; it is edited in the text box below and saved
            // with Update Selected Event.
            RadGridViewAstroEvents.Columns["EventText"].ReadOnly = true;
            RadGridViewAstroEvents.Columns["RecordFkid"].IsVisible = false;
            RadGridViewAstroEvents.Columns["Record_id"].IsVisible = false;
            RadGridViewAstroEvents.Columns["EventTime"].IsVisible = false;
            RadGridViewAstroEvents.Columns["EventTime"].FormatString = "{0:t}";
            RadGridViewAstroEvents.Columns["EventDate"].HeaderText = "Event Date";
            RadGridViewAstroEvents.Columns["EventTime"].HeaderText = "Event Time";
            RadGridViewAstroEvents.Columns["EventText"].HeaderText = "Event";
            RadGridViewAstroEvents.Columns["EventAspects"].HeaderText = "Aspects";
            RadGridViewAstroEvents.Columns["EventChartType"].HeaderText = "Chart";
            RadGridViewAstroEvents.Columns["EventScore"].HeaderText = "Score";
            // Chart type and aspects are written only by the aspect button and the clear action,
            // never typed into the grid.
            RadGridViewAstroEvents.Columns["EventChartType"].ReadOnly = true;
            RadGridViewAstroEvents.Columns["EventAspects"].ReadOnly = true;

            RadGridViewAstroEvents.Columns["EventChartType"].TextAlignment = ContentAlignment.MiddleCenter;
            RadGridViewAstroEvents.Columns["EventScore"].TextAlignment = ContentAlignment.MiddleCenter;
            // Hidden and key columns are kept out of the column chooser so the user cannot bring
            // them back.
            RadGridViewAstroEvents.Columns["EventText"].VisibleInColumnChooser = false;
            RadGridViewAstroEvents.Columns["RecordFkid"].VisibleInColumnChooser = false;
            RadGridViewAstroEvents.Columns["Record_id"].VisibleInColumnChooser = false;
            RadGridViewAstroEvents.Columns["EventDate"].VisibleInColumnChooser = false;
            // Setting 1 shows dates day first, setting 2 shows them month first, and any other
            // value uses the culture's short date pattern.
            if (astroGlobals.DateFormatForGeneralDisplay == 1)
            {
                RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:dd/MM/yyyy}";
            }
            else if (astroGlobals.DateFormatForGeneralDisplay == 2)
            {
                RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:MM/dd/yyyy}";
            }
            else
            {
                RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:d}";
            }

            // Runs after the format settings above, so it sees the final column set.
            FormatGridColumns(RadGridViewAstroEvents);
        }

        /// <summary>
        /// Makes every text box column multi-line and lets it accept Enter. Event text and aspect
        /// lists contain line breaks and need this to display and edit in full.
        /// </summary>
        void FormatGridColumns(RadGridView dgvFormat)
        {
            foreach (GridViewDataColumn column in dgvFormat.Columns)
            {
                if (column is GridViewTextBoxColumn)
                {
                    // The type check above makes this cast succeed for every column that reaches
                    // it.
                    GridViewTextBoxColumn textBoxColumn = (GridViewTextBoxColumn)(column as GridViewDataColumn);
                    textBoxColumn.Multiline = true;
                    textBoxColumn.AcceptsReturn = true;
                }
            }
        }

        void DataGridViewListAstrocharts_ViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Runs for every visual cell. Header cells get the bold dialog font, and group rows get
        /// HTML rendering so group captions can carry markup.
        /// </summary>
        void DataGridViewListAstrocharts_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            var gridGroupContentCellElement = e.CellElement as GridGroupContentCellElement;
            if (gridGroupContentCellElement != null)
            {
                gridGroupContentCellElement.DisableHTMLRendering = false;
            }
        }

        void DataGridViewListAstrocharts_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Checks each grid row against its stored record in grid order. At the first difference it
        /// shows that row's event text and stays open; the form closes only when no row differs.
        /// </summary>
        void RadButtonClose_Click(object sender, EventArgs e)
        {
            bool eventFound = false;
            string dgEventText = "";
            string dgEventAspects = "";
            foreach (var row in RadGridViewAstroEvents.Rows.ToArray())
            {
                // The id, text, score and aspects read here are the values passed to the
                // comparison with the database row.
                int recordId = Conversions.ToInteger(RadGridViewAstroEvents.Rows[row.Index].Cells["Record_Id"].Value);
                dgEventText = Conversions.ToString(RadGridViewAstroEvents.Rows[row.Index].Cells["EventText"].Value);
                double eventScore = Conversions.ToDouble(RadGridViewAstroEvents.Rows[row.Index].Cells["EventScore"].Value);
                dgEventAspects = Conversions.ToString(RadGridViewAstroEvents.Rows[row.Index].Cells["EventAspects"].Value);

                if (CheckIfEventGridAllRecordsSaved(recordId, dgEventText, eventScore, dgEventAspects) == false)
                {
                    RadMessageBox.Show("This event has not been saved. The Event text for the event is: " + dgEventText, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                    eventFound = true;
                    // Stops at the first unsaved row, so only one message appears even when
                    // several rows differ.
                    break;
                }
            }
            if (eventFound == false)
                Close();
        }

        /// <summary>
        /// Loads the AstroEvents rows with the given id and compares text, aspect list and score
        /// with the grid values. Stored NULLs are skipped. An id with no stored row counts as
        /// saved. Text is compared case-sensitively, and the score is compared for exact equality,
        /// so 7 against 7.0 matches but 7 against 7.5 does not.
        /// </summary>
        bool CheckIfEventGridAllRecordsSaved(int intRecordId, string eventText, double eventScore, string eventAspects)
        {
            string strSql = "";

            var SQLConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            bool recsSaved = true;

            // The id is passed as a parameter rather than joined into the SQL text.
            strSql = "select * from AstroEvents where Record_ID= @recordId";
            var _SQLCmd6 = new SQLiteCommand(strSql, SQLConnection);
            _SQLCmd6.Parameters.AddWithValue("@recordId", intRecordId);
            SQLConnection.Open();
            try
            {
                var rdr = _SQLCmd6.ExecuteReader();
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        if (rdr["EventText"] != DBNull.Value)
                        {
                            // Case matters in this comparison: text that differs only in capitals
                            // counts as unsaved.
                            if (string.Compare(eventText, Conversions.ToString(rdr["EventText"]), false) != 0)
                            {
                                recsSaved = false;
                            }
                        }

                        if (rdr["EventAspect"] != DBNull.Value)
                        {
                            // The grid's EventAspects value is compared with the table's
                            // EventAspect column.
                            if (string.Compare(eventAspects, Conversions.ToString(rdr["EventAspect"]), false) != 0)
                            {
                                recsSaved = false;
                            }
                        }

                        if (rdr["EventScore"] != DBNull.Value)
                        {
                            if (eventScore != Conversions.ToDouble(rdr["EventScore"]))
                            {
                                recsSaved = false;
                            }
                        }
                    }
                }

                rdr.Close();
            }
            finally
            {
                // The connection is closed in finally, so a failed read still releases it.
                SQLConnection.Close();
            }

            if (recsSaved == true)
                return true;
            return false;
        }

        /// <summary>
        /// Subscribes the form's own events before InitializeComponent runs. It creates the fonts,
        /// including the glyph font sized from the global setting, and the hidden help owner form.
        /// On a screen of at least 1920 by 1080, with the global enlarge flag set, it scales the
        /// title bar: an 18-pixel icon, buttons at 1.6 times size and the Verdana title font.
        /// </summary>
        public frmAstroEventsManager()
        {
            Activated += frmAstroEvents_Activated;
            FormClosing += frmAstroEvents_FormClosing;
            Load += frmAstroEvents_Load;
            KeyDown += frmAstroEventsManager_KeyDown;

            boolLoading = true;

            _myCustomFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);

            _titleFont = new Font("Verdana", 10f, FontStyle.Regular);
            _lineHeight = 10;
            _aspectText = "";
            _astroTextFont = new Font("PelveVio", (float)astroGlobals.AspectGridFontSize, FontStyle.Regular);
            _hForm = new Form();
            InitializeComponent();

            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // Both screen sides must meet the size and the flag must be set. A 1920 by 1050
            // screen, for example, keeps the default title bar.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor == true)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }
        }

        /// <summary>
        /// When rows are grouped by a property named ChartDate, the group caption shows the value
        /// in the long date pattern, padded with a space on each side. A group descriptor without a
        /// first group name is left alone.
        /// </summary>
        void DataGridViewListAstrocharts_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
        {
            if (e.Group != null)
            {
                if (e.Group.GroupDescriptor.GroupNames[0] == null)
                {
                    return;
                }

                if (e.Group.GroupDescriptor.GroupNames[0] != null && e.Group.GroupDescriptor.GroupNames[0].PropertyName != null && string.Compare(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "ChartDate", false) == 0)
                {
                    e.FormatString = string.Format(" {0:D} ", RuntimeHelpers.GetObjectValue(e.Value));
                }
            }
        }

        /// <summary>
        /// Grows the active text editor as the user types. The new minimum height is the measured
        /// text height plus the vertical padding plus one more line. For example, a measured height
        /// of 39 with padding 4 and line height 13 gives 56. The current cell is given the same
        /// minimum, and the row is re-measured so it expands with the editor.
        /// </summary>
        void element_TextChanged(object sender, EventArgs e)
        {
            GridRowElement rowElement = RadGridViewAstroEvents.CurrentCell.RowElement;
            rowElement.InvalidateMeasure();
            rowElement.UpdateInfo();
            var element = (RadTextBoxEditorElement)sender;
            Size textSize = TextRenderer.MeasureText(element.Text, element.Font);
            element.MinSize = new Size(element.Size.Width, textSize.Height + element.Padding.Vertical + _lineHeight);
            RadGridViewAstroEvents.CurrentCell.MinSize = element.MinSize;
        }

        /// <summary>
        /// Loads the clicked row's event text into the text box and remembers its id and score for
        /// UpdateSelectedEvent. A score above 10 only raises a message: _eventScore then keeps its
        /// earlier value.
        /// </summary>
        void RadGridViewAstroEvents_CellClick(object sender, GridViewCellEventArgs e)
        {
            // A click with no selected row, such as on a header, changes nothing.
            if (RadGridViewAstroEvents.SelectedRows.Count > 0)
            {
                int rowIndex = RadGridViewAstroEvents.CurrentRow.Index;
                string dgEventText = Conversions.ToString(RadGridViewAstroEvents.Rows[rowIndex].Cells["EventText"].Value);
                _recordID = Conversions.ToInteger(RadGridViewAstroEvents.Rows[rowIndex].Cells["Record_Id"].Value);
                if (Conversions.ToDouble(RadGridViewAstroEvents.Rows[rowIndex].Cells["EventScore"].Value) > 10d)
                {
                    RadMessageBox.Show("Max score allowed is 10: ", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                else
                {
                    _eventScore = Conversions.ToDouble(RadGridViewAstroEvents.Rows[rowIndex].Cells["EventScore"].Value);
                }

                RadTextBoxControlEventsText.Text = dgEventText;
            }
        }

        /// <summary>
        /// Sets the global sync flag only for the duration of the chart form's call, so that call
        /// can tell the request came from this window.
        /// </summary>
        void RadButtonAddEventText_Click(object sender, EventArgs e)
        {
            astroGlobals.FromSyncButttonOrAutoSync = true;
            MyProject.Forms.frmAstroChart.RadButtonEventNext_Click(this, null);
            astroGlobals.FromSyncButttonOrAutoSync = false;
        }

        /// <summary>
        /// Deletes the ticked event after confirmation. If several rows are ticked, the last one in
        /// grid order is the one deleted. After the delete, the shared list is reloaded from the
        /// database and the grid is rebound.
        /// </summary>
        void DeleteSelectedEvent()
        {
            bool recFound = false;
            foreach (var row in RadGridViewAstroEvents.Rows.ToArray())
            {
                if (Conversions.ToBoolean(RadGridViewAstroEvents.Rows[row.Index].Cells["Selected"].Value))
                {
                    _recordID = Conversions.ToInteger(RadGridViewAstroEvents.Rows[row.Index].Cells["Record_Id"].Value);
                    recFound = true;
                }
            }

            if (recFound == false)
            {
                RadMessageBox.Show("No Grid Event record selected!", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Question);
                return;
            }

            // The form drops TopMost while the confirmation box is open so it cannot cover the
            // box. It is set to TopMost on both paths afterwards, whatever it was before.
            TopMost = false;
            var dlgRCDeleteAspect = RadMessageBox.Show("Are you sure you want to delete this record?", astroGlobals.AcPersonal, MessageBoxButtons.YesNo, RadMessageIcon.Question);
            if (dlgRCDeleteAspect != DialogResult.Yes)
            {
                TopMost = true;
                return;
            }

            TopMost = true;

            SuspendLayout();
            var SQLConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            SQLConnection.Open();
            try
            {
                var myTrans = SQLConnection.CreateCommand();
                // The delete uses the same parameter pattern as the read in
                // CheckIfEventGridAllRecordsSaved.
                myTrans.CommandText = "DELETE FROM AstroEvents where Record_id = @recordId";
                myTrans.Parameters.AddWithValue("@recordId", _recordID);
                myTrans.ExecuteNonQuery();
                myTrans.Dispose();
            }
            catch (Exception ex)
            {
                // A failure shows a general message and then the exception text. The reload below
                // still runs, so the grid shows what the database actually holds.
                RadMessageBox.Show("There's an error - Delete from Astro Event List Table failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                SQLConnection.Close();
            }

            // The shared list is reloaded first because GetEventData only filters it and does not
            // read the database.
            MyProject.Forms.frmAstroChart.GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
            GetEventData();
            ResumeLayout();
        }

        /// <summary>
        /// Saves the ticked row with the chosen event text. It then reloads and rebinds, and clears
        /// every tick in the chart form's natal aspect grid so the next aspect choice starts fresh.
        /// </summary>
        void UpdateSelectedEvent()
        {
            bool recFound = false;
            string dgChartType = "";
            // Captured before the loop, because the loop overwrites _recordID with the ticked
            // row's id. For example, if row 7 was clicked and row 9 is ticked, 7 and 9 are
            // compared below.
            int clickedRecordId = _recordID;
            string dgEventText = "";
            // The last ticked row supplies the id, aspects, score and chart type. The event text
            // comes from the text box unless it was filled from another row by a click; then the
            // ticked row's own text is kept.
            foreach (var row in RadGridViewAstroEvents.Rows.ToArray())
            {
                if (Conversions.ToBoolean(RadGridViewAstroEvents.Rows[row.Index].Cells["Selected"].Value))
                {
                    _recordID = Conversions.ToInteger(RadGridViewAstroEvents.Rows[row.Index].Cells["Record_Id"].Value);
                    _aspectText = Conversions.ToString(RadGridViewAstroEvents.Rows[row.Index].Cells["EventAspects"].Value);
                    dgEventText = Conversions.ToString(RadGridViewAstroEvents.Rows[row.Index].Cells["EventText"].Value);
                    _eventScore = Conversions.ToDouble(RadGridViewAstroEvents.Rows[row.Index].Cells["EventScore"].Value);
                    dgChartType = Conversions.ToString(RadGridViewAstroEvents.Rows[row.Index].Cells["EventChartType"].Value);
                    recFound = true;
                }
            }

            if (recFound == false)
            {
                RadMessageBox.Show("No Grid Event record selected!", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Question);
                return;
            }

            if (clickedRecordId == 0 || clickedRecordId == _recordID)
                dgEventText = RadTextBoxControlEventsText.Text;

            // The database write and reload run inside one grid update so the events grid redraws
            // only once.
            RadGridViewAstroEvents.TableElement.BeginUpdate();
            // The final false argument goes to EditEventDataIntoDatabase; the aspect and clear
            // actions pass true.
            MyProject.Forms.frmAstroChart.EditEventDataIntoDatabase(_recordID, dgEventText, _aspectText, _eventScore, dgChartType, false);
            MyProject.Forms.frmAstroChart.GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
            GetEventData();
            RadGridViewAstroEvents.TableElement.EndUpdate();
            MyProject.Forms.frmAstroChart.RadGridViewNatalAspects.TableElement.BeginUpdate();
            foreach (var row in MyProject.Forms.frmAstroChart.RadGridViewNatalAspects.Rows.ToArray())
            {
                MyProject.Forms.frmAstroChart.RadGridViewNatalAspects.Rows[row.Index].Cells["Selected"].Value = false;
            }

            MyProject.Forms.frmAstroChart.RadGridViewNatalAspects.TableElement.EndUpdate();
        }

        void RadButtonUpdateEvent_Click(object sender, EventArgs e)
        {
        }

        void RadButtonDeleteRecord_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the first ticked aspect from the chart form's list and clears its tick. It appends
        /// a formatted line to every event marked Selected, saves each event and rebinds. Transit
        /// lines start with &amp; and put no space between the first point and the aspect.
        /// Secondary adds ^ after the first point, and Solar Arc adds *. Every line ends with $ and
        /// a line break. For example, points A and B with aspect x in Transit mode give &amp;Ax B$.
        /// With no aspect ticked, nothing changes.
        /// </summary>
        void RadButtonAddAspect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var selectedAspects = new List<listOfNatalAspectsResultsOnce>();
            selectedAspects = astroFinance.ExtraNewList.FindAll(p => p.Selected);
            _aspectText = "";
            // The mode is read once, so every event updated in this call uses the same line
            // format.
            _trSecSa = MyProject.Forms.frmAstroChart.RadDropDownListTrSASecondary.SelectedItem.Text;
            if (selectedAspects.Any())
            {
                foreach (var nat in selectedAspects)
                {
                    if (nat.Selected)
                    {
                        // Clearing the tick means the same aspect is not appended again on the
                        // next click.
                        nat.Selected = false;
                        foreach (var modForm in astroFinance.NewAstroEventsInstance)
                        {
                            if (modForm.Selected)
                            {
                                // Any mode text other than these three appends no line, but the
                                // event is still saved with its current aspects.
                                if (string.Compare(_trSecSa, "Transit", false) == 0)
                                {
                                    if (string.Compare(modForm.EventAspects, string.Empty, false) != 0)
                                    {
                                        modForm.EventAspects = modForm.EventAspects + "&" + nat.TransitingPointNameorGlyph + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }
                                    else
                                    {
                                        modForm.EventAspects = "&" + nat.TransitingPointNameorGlyph + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }

                                    modForm.EventChartType = _trSecSa;
                                }

                                if (string.Compare(_trSecSa, "Secondary", false) == 0)
                                {
                                    if (string.Compare(modForm.EventAspects, string.Empty, false) != 0)
                                    {
                                        modForm.EventAspects = modForm.EventAspects + nat.TransitingPointNameorGlyph + "^ " + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }
                                    else
                                    {
                                        modForm.EventAspects = nat.TransitingPointNameorGlyph + "^ " + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }

                                    modForm.EventChartType = _trSecSa;
                                }

                                if (string.Compare(_trSecSa, "Solar Arc", false) == 0)
                                {
                                    if (string.Compare(modForm.EventAspects, string.Empty, false) != 0)
                                    {
                                        modForm.EventAspects = modForm.EventAspects + nat.TransitingPointNameorGlyph + "* " + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }
                                    else
                                    {
                                        modForm.EventAspects = nat.TransitingPointNameorGlyph + "* " + nat.AspectNameorGlyph + " " + nat.NatalPointNameorGyph + "$" + Environment.NewLine;
                                    }

                                    modForm.EventChartType = _trSecSa;
                                }

                                // The appended lines are gathered into _aspectText across all
                                // updated events.
                                _aspectText = _aspectText + modForm.EventAspects;
                                MyProject.Forms.frmAstroChart.EditEventDataIntoDatabase(modForm.Record_id, modForm.EventText, modForm.EventAspects, modForm.EventScore, modForm.EventChartType, true);
                            }
                        }

                        // Rebinding replaces NewAstroEventsInstance, which is why the loop above
                        // finishes before this call. The break then limits the action to one
                        // aspect per click.
                        GetEventData();
                        break;
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs each time a cell editor opens. Text editors are reset to the first cached minimum
        /// size, and the line height is taken from the editor font. element_TextChanged is then
        /// subscribed so the editor grows with its text.
        /// </summary>
        void RadGridViewAstroEvents_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            var editor = e.ActiveEditor as RadTextBoxEditor;
            if (editor != null)
            {
                var element = (RadTextBoxEditorElement)editor.EditorElement;
                if (_cacheMinSize != Size.Empty)
                    element.MinSize = _cacheMinSize;
                _lineHeight = element.Font.Height;
                _cacheMinSize = element.MinSize;
                element.TextChanged += element_TextChanged;
            }
        }

        /// <summary>
        /// Ending the edit on each checkbox value change commits ticks at once, so CellEndEdit
        /// runs and the selection logic above takes effect without leaving the cell.
        /// </summary>
        void RadGridViewAstroEvents_ValueChanged(object sender, EventArgs e)
        {
            if (RadGridViewAstroEvents.ActiveEditor is RadCheckBoxEditor)
                RadGridViewAstroEvents.EndEdit();
        }

        /// <summary>
        /// Gives EventAspects cells the glyph font. Every other cell has its font reset, because
        /// the grid reuses cell elements while scrolling and would otherwise carry the glyph font
        /// into other columns.
        /// </summary>
        void RadGridViewAstroEvents_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (string.Compare(e.CellElement.ColumnInfo.Name, "EventAspects", false) == 0)
            {
                e.CellElement.Font = _astroTextFont;
            }
            else
            {
                e.CellElement.ResetValue(VisualElement.FontProperty);
            }
        }

        /// <summary>
        /// When a row's Selected tick ends up checked, that event becomes the only selected one in
        /// the shared list. With auto sync on, the chart form then moves to that event, with the
        /// sync flag set around the call. With auto sync off, the grid is rebound so the single
        /// tick shows at once. Unticking a row changes no other rows.
        /// </summary>
        void RadGridViewAstroEvents_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (RadGridViewAstroEvents.SelectedRows.Count > 0)
            {
                int rowIndex = RadGridViewAstroEvents.CurrentRow.Index;
                if (RadCheckBoxAutoSyncOnRecordClick.IsChecked)
                {
                    astroGlobals.FromSyncButttonOrAutoSync = true;
                    if (Conversions.ToBoolean(RadGridViewAstroEvents.Rows[rowIndex].Cells["Selected"].Value))
                    {
                        int recId = Conversions.ToInteger(RadGridViewAstroEvents.Rows[rowIndex].Cells["Record_ID"].Value);
                        // Clearing every flag before setting the match keeps at most one event
                        // selected, even if the ids repeat across rebinds.
                        foreach (var modForms in astroFinance.NewAstroEventsInstance)
                        {
                            modForms.Selected = false;
                        }

                        foreach (var modForms in astroFinance.NewAstroEventsInstance)
                        {
                            if (recId == modForms.Record_id)
                            {
                                modForms.Selected = true;
                            }
                        }

                        MyProject.Forms.frmAstroChart.RadButtonEventNext_Click(this, null);
                    }

                    astroGlobals.FromSyncButttonOrAutoSync = false;
                }
                else
                {
                    if (Conversions.ToBoolean(RadGridViewAstroEvents.Rows[rowIndex].Cells["Selected"].Value))
                    {
                        int recId = Conversions.ToInteger(RadGridViewAstroEvents.Rows[rowIndex].Cells["Record_ID"].Value);
                        foreach (var modForms in astroFinance.NewAstroEventsInstance)
                        {
                            modForms.Selected = false;
                        }

                        foreach (var modForms in astroFinance.NewAstroEventsInstance)
                        {
                            if (recId == modForms.Record_id)
                            {
                                modForms.Selected = true;
                            }
                        }

                        GetEventData();
                    }
                }
            }
        }

        void RadButtonClearAspects_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empties the aspect list of the first selected event in the shared list, saves it and
        /// rebinds. Only one event is cleared per call because of the break.
        /// </summary>
        void ClearSelectedAspects()
        {
            Cursor = Cursors.WaitCursor;
            var selectedAspects = new List<astroEvents>();
            // Selected here is the event's own flag, set through CellEndEdit, not the natal aspect
            // ticks used by the Add Aspect button.
            selectedAspects = astroFinance.NewAstroEventsInstance.FindAll(p => p.Selected);
            _aspectText = "";
            _trSecSa = MyProject.Forms.frmAstroChart.RadDropDownListTrSASecondary.SelectedItem.Text;
            if (selectedAspects.Any())
            {
                foreach (var modForms in selectedAspects)
                {
                    if (modForms.Selected)
                    {
                        modForms.EventAspects = "";
                        MyProject.Forms.frmAstroChart.EditEventDataIntoDatabase(modForms.Record_id, modForms.EventText, modForms.EventAspects, modForms.EventScore, modForms.EventChartType, true);
                        GetEventData();
                        break;
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        void RadMenuItemSaveEvent_Click(object sender, EventArgs e)
        {
            UpdateSelectedEvent();
        }

        void RadMenuItemDeleteSelectedEvent_Click(object sender, EventArgs e)
        {
            DeleteSelectedEvent();
        }

        void RadMenuItemClearSelectedAspects_Click(object sender, EventArgs e)
        {
            ClearSelectedAspects();
        }

        /// <summary>
        /// Inserts a new event row for the loaded chart through the chart form, reloads the shared
        /// list from the database and rebinds, so the new row appears at once.
        /// </summary>
        void RadButtonAddEvent_Click(object sender, EventArgs e)
        {
            MyProject.Forms.frmAstroChart.InsertIntoEventDataIntoDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
            MyProject.Forms.frmAstroChart.GetEventDataIntoListFromDatabase(astroGlobals.RecordIdOfLoadedAstroChart);
            GetEventData();
        }

        /// <summary>
        /// Opens the Event Manager topic from the help file set in Load. The hidden owner form gets
        /// a handle first so Help.ShowHelp has a window to attach to.
        /// </summary>
        void RadMenuItemhelpEventManager_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\" + @"Event Manager.htm");
        }

        /// <summary>
        /// Because KeyPreview is on, F1 reaches this handler from any control on the form and opens
        /// the help file's default topic.
        /// </summary>
        void frmAstroEventsManager_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\" + @"Default.htm");
            }
        }

        /// <summary>
        /// The aspects and symbols help is a separate form, not a topic in the help file.
        /// </summary>
        void RadMenuItemHelpAspectsSymbols_Click(object sender, EventArgs e)
        {
            MyProject.Forms.frmAspectsHelp.Show();
        }

        /// <summary>
        /// Opens the time line charting topic with the same owner-window pattern as the other help
        /// entries.
        /// </summary>
        void RadMenuItemHelpTimeLine_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, "topics\\" + @"Life Time Charting.htm");
        }
    }
}
