// Stand-in for Telerik UI for WinForms: the grid's event arguments, handlers and editors.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public partial class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridCellElement CellElement { get; }
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public partial class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement rowElement)
        {
            RowElement = rowElement;
        }

        public GridRowElement RowElement { get; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public partial class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor)
        {
            Row = row;
            Column = column;
            ActiveEditor = editor;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public IInputEditor ActiveEditor { get; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public partial class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, IList newItems, IList oldItems)
        {
            GridViewTemplate = template;
            Action = action;
            NewItems = newItems;
            OldItems = oldItems;
        }

        public GridViewTemplate GridViewTemplate { get; }
        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public partial class GroupSummaryEvaluationEventArgs : EventArgs
    {
        public GroupSummaryEvaluationEventArgs(object value, Group<GridViewRowInfo> group, string formatString, GridViewSummaryItem summaryItem, object context, object parent)
        {
            Value = value;
            Group = group;
            FormatString = formatString;
            SummaryItem = summaryItem;
            Context = context;
            Parent = parent;
        }

        public object Value { get; set; }
        public Group<GridViewRowInfo> Group { get; }
        public string FormatString { get; set; }
        public GridViewSummaryItem SummaryItem { get; }
        public object Context { get; }
        public object Parent { get; }
    }

    public delegate void GroupSummaryEvaluateEventHandler(object sender, GroupSummaryEvaluationEventArgs e);

    public partial class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(object contextMenuProvider, RadDropDownMenu contextMenu)
        {
            ContextMenuProvider = contextMenuProvider;
            ContextMenu = contextMenu;
        }

        public object ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }

    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    public partial class PrintCellFormattingEventArgs : EventArgs
    {
        public PrintCellFormattingEventArgs(GridViewRowInfo row, GridViewColumn column, CellPrintElement printCell)
        {
            Row = row;
            Column = column;
            PrintCell = printCell;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public CellPrintElement PrintCell { get; }
    }

    public delegate void PrintCellFormattingEventHandler(object sender, PrintCellFormattingEventArgs e);

    public partial class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow)
        {
            OldRow = oldRow;
            CurrentRow = currentRow;
        }

        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public partial interface IInputEditor
    {
        object Value { get; set; }
        bool IsModified { get; }
        void BeginEdit();
        bool EndEdit();
    }

    public abstract partial class BaseInputEditor : IInputEditor
    {
        public abstract object Value { get; set; }
        public virtual bool IsModified { get; protected set; }
        public virtual void BeginEdit() { }
        public virtual bool EndEdit() => true;
        public RadElement EditorElement { get; protected set; }
    }

    public abstract partial class BaseTextBoxEditor : BaseInputEditor
    {
    }

    /// <summary>The grid's text editor: its element follows the WinForms text box the grid edits with.</summary>
    public partial class RadTextBoxEditor : BaseTextBoxEditor
    {
        private readonly TextBox textBox;

        public RadTextBoxEditor()
        {
            EditorElement = new RadTextBoxEditorElement();
        }

        internal RadTextBoxEditor(TextBox textBox) : this()
        {
            this.textBox = textBox;
            var element = (RadTextBoxEditorElement)EditorElement;
            element.Text = textBox.Text;
            element.Font = textBox.Font;
            element.Size = textBox.Size;
            textBox.TextChanged += (s, e) =>
            {
                IsModified = true;
                element.Text = textBox.Text;
            };
        }

        public override object Value
        {
            // An editor made with the parameterless constructor has no text box, so Value reads
            // null and a written value is dropped; in Telerik, the editor's value comes from its
            // own editor element's text.
            get => textBox?.Text;
            set { if (textBox != null) textBox.Text = Convert.ToString(value); }
        }
    }

    public partial class RadCheckBoxEditor : BaseInputEditor
    {
        private object value;

        /// <summary>
        /// This stub only stores the value, and nothing here sets EditorElement or IsModified; in
        /// Telerik, the check box editor's value follows its editor element's toggle state.
        /// </summary>
        public override object Value { get => value; set => this.value = value; }
    }
}
