#pragma warning disable 1591

using System.Windows.Forms;
using System;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
// ReSharper disable All
namespace GARRITIX.PelveVio
{

 internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
{
    internal void FormatAspectGrid(Telerik.WinControls.UI.RadGridView aspectsGrid)
    {
        try
        {
            var naaspectsGrid = aspectsGrid;

            naaspectsGrid.MasterTemplate.ShowHeaderCellButtons = true;
            naaspectsGrid.MasterTemplate.ShowFilteringRow = false;
            naaspectsGrid.MasterTemplate.ShowParentGroupSummaries = true;
            naaspectsGrid.MasterTemplate.ShowTotals = true;
            naaspectsGrid.MasterView.TableHeaderRow.MinHeight = 30;
            naaspectsGrid.AllowColumnChooser = true;
            naaspectsGrid.AllowAddNewRow = false;
            naaspectsGrid.AllowDeleteRow = false;
            naaspectsGrid.AllowEditRow = true;
            naaspectsGrid.EnableSorting = true;
            naaspectsGrid.EnableAlternatingRowColor = true;
            naaspectsGrid.EnableGrouping = true;
            naaspectsGrid.AllowRowResize = true;
            naaspectsGrid.AutoSizeRows = true;
            naaspectsGrid.EnableFiltering = false;
            naaspectsGrid.HideSelection = true;
            naaspectsGrid.ShowGroupedColumns = true;

            var NatalNameSummaryRecordsItem        = new Telerik.WinControls.UI.GridViewSummaryItem("TransitingPointNameorGlyph", "Records: {0}", Telerik.WinControls.UI.GridAggregateFunction.Count);
            var summaryRowItem1 = new Telerik.WinControls.UI.GridViewSummaryRowItem();
            summaryRowItem1.Add(NatalNameSummaryRecordsItem);
            naaspectsGrid.SummaryRowsTop.Clear();
            naaspectsGrid.SummaryRowsTop.Add(summaryRowItem1);

            naaspectsGrid.AutoScroll = true;

            naaspectsGrid.MasterTemplate.Columns["TransitingPointNameorGlyph"].HeaderText = "Pt #1";
            naaspectsGrid.MasterTemplate.Columns["TransitingPointDegreeDecimal"].HeaderText = "Tr Dec Degree";
            naaspectsGrid.MasterTemplate.Columns["AspectNameorGlyph"].HeaderText = "Aspect";
            naaspectsGrid.Columns["TransitingPointText"].HeaderText = "Pt #1 Zod Pos";
            naaspectsGrid.Columns["NatalPointText"].HeaderText = "Pt #2 Zod Pos";
            naaspectsGrid.MasterTemplate.Columns["AspectText"].HeaderText = "Aspect Degree";
            naaspectsGrid.MasterTemplate.Columns["NatalPointNameorGyph"].HeaderText = "Pt #2";
            naaspectsGrid.MasterTemplate.Columns["NatalPointText"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.Columns["NatalPointDegreeDecimal"].HeaderText = "Tr/N Dec Degree";
            naaspectsGrid.Columns["NatalPointDegreeDecimal"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["TransitingPointText"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["AspectNameorGlyph"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["TransitingPointNameorGlyph"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["AspectText"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["NatalPointNameorGyph"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            naaspectsGrid.MasterTemplate.Columns["TransitingPointDegreeDecimal"].FormatString = "{0:N2}";
            naaspectsGrid.MasterTemplate.Columns["AspectText"].FormatString = "{0:F2}";
            naaspectsGrid.MasterTemplate.Columns["SeparationDegMins"].HeaderText = "Mins";
            //made invisible but retained
            naaspectsGrid.Columns["TransitingPointText"].IsVisible = false;
            naaspectsGrid.Columns["TransitingPointDegreeDecimal"].IsVisible = false;
            naaspectsGrid.Columns["NatalPointText"].IsVisible = false;
            naaspectsGrid.Columns["Helio"].IsVisible = false;
            naaspectsGrid.Columns["NatalPointDegreeDecimal"].IsVisible = false;
            naaspectsGrid.Columns["AspectText"].IsVisible = false;
            naaspectsGrid.Columns["SeparationDegMins"].IsVisible = false;
            naaspectsGrid.Columns["Separation"].IsVisible = false;
            naaspectsGrid.MasterTemplate.Columns["SeparationString"].HeaderText = "Separation";
            naaspectsGrid.MasterTemplate.Columns["SeparationString"].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            naaspectsGrid.Columns["TransitingPointText"].ReadOnly = true;
            naaspectsGrid.Columns["TransitingPointDegreeDecimal"].ReadOnly = true;
            naaspectsGrid.Columns["NatalPointText"].ReadOnly = true;
            naaspectsGrid.Columns["Helio"].ReadOnly = true;
            naaspectsGrid.Columns["NatalPointDegreeDecimal"].ReadOnly = true;
            naaspectsGrid.Columns["AspectText"].ReadOnly = true;
            naaspectsGrid.Columns["TransitingPointNameorGlyph"].ReadOnly = true;
            naaspectsGrid.Columns["AspectNameorGlyph"].ReadOnly = true;
            naaspectsGrid.Columns["TransitingPointText"].ReadOnly = true;
            naaspectsGrid.Columns["NatalPointText"].ReadOnly = true;
            naaspectsGrid.Columns["SeparationDegMins"].ReadOnly = true;
            naaspectsGrid.Columns["Helio"].ReadOnly = true;
            if (astroFinance.IsFormOpenG("frmAstroEventsManager"))
            {
                naaspectsGrid.Columns["Selected"].IsVisible = true;
            }
            else
            {
                naaspectsGrid.Columns["Selected"].IsVisible = false;
            }

            naaspectsGrid.Columns["Helio"].VisibleInColumnChooser = false;
            naaspectsGrid.Columns["Selected"].VisibleInColumnChooser = false;
            naaspectsGrid.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;

            naaspectsGrid = null;
        }
        catch (Exception ex)
        {
            Telerik.WinControls.RadMessageBox.Show("FormatAspectGrid problem", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
        }
    }

    private void RadGridViewNatalAspects_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
    {
        if (RadCheckBoxColourAspects.IsChecked)
        {
            if (Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 0d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 90d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 180d)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.Red;
            }
            else if (Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 45d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 135d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 150d)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.PaleVioletRed;
            }
            else if (Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 60d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 120d)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.DodgerBlue;
            }
            else if (Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 30d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 165d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 75d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 15d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 105d)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.Gray;
            }
            else if (Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 18d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 36d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 72d | Conversions.ToDouble(e.RowElement.RowInfo.Cells["AspectText"].Value) == 144d)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.Chocolate;
            }
            else
            {
                e.RowElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            }

            if (e.RowElement.IsSelected || e.RowElement.IsCurrent)
            {
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = System.Drawing.Color.LightCoral;
            }
        }
    }



    private void RadGridViewNatalAspects_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
    {
        if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "TransitingPointNameorGlyph", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "EclipseTransitingPointText", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "AspectNameorGlyph", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "EclipseTransitingPoint", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "NatalPointNameorGyph", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "NatalPointDegreeDecimal", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "NatalPointText", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "TransitingPointText", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "AspectText", false) == 0)
        {
            e.CellElement.Font = _astroTextFont;
        }
        else if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "SeparationString", false) == 0)
        {
            e.CellElement.Font = _astroTextFontSeparation;
        }
        else
        {
            e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty);
        }
    }


    private void RadGridViewNatalAspects_GroupSummaryEvaluate(object sender, Telerik.WinControls.UI.GroupSummaryEvaluationEventArgs e)
    {
        try
        {
            if (e.Context is Telerik.WinControls.UI.GridViewGroupRowInfo && e.Group != null)
            {
                if (e.Group.GroupDescriptor != null && e.Group.GroupDescriptor.GroupNames != null && e.Group.GroupDescriptor.GroupNames[0] != null && e.Group.GroupDescriptor.GroupNames[0].PropertyName != null)
                {
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "NatalPointNameorGyph", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "TransitingPointNameorGlyph", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "AspectNameorGlyph", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "NatalPointText", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "NatalPointDegreeDecimal", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "TransitingPointText", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                    if (Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "AspectText", false) == 0)
                    {
                        e.FormatString = "<html><b>{0}:</b><Font=PelveVio>{1}";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
        }
    }



    private void RadGridViewNatalAspects_SortChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
    {
        try
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                var sItem = (Telerik.WinControls.Data.SortDescriptor)e.NewItems[0];
                _sortingRemember = sItem.Direction.ToString();
                _sortingPropertyName = sItem.PropertyName.ToString();
            }
        }
        catch (Exception)
        {
        }
    }
}
}
#pragma warning restore 1591
