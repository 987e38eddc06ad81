/*
 * Turns the rows of a WinForms DataGridView into a list of column-name-to-text dictionaries, one
 * per row, skipping the placeholder new row. When required column names are given, the first
 * required cell with an empty value colours its row red, stores the old fore colour in the row's
 * Tag and throws, so the caller gets the exception and no partial list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace BradaVan.Common.Visual.ExtensionClasses
{
    public static class GridViewExtensions
    {
        public static List<Dictionary<string, string>> GetDataGridViewValues(this DataGridView gridView, List<string> requiredCellColumnNames = null)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

            foreach (DataGridViewRow row in gridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    Dictionary<string, string> rowCells = new Dictionary<string, string>();

                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        var colName = cell.OwningColumn.Name;
                        if (requiredCellColumnNames != null && requiredCellColumnNames.Contains(colName))
                        {
                            if (cell == null || string.IsNullOrEmpty(cell.Value?.ToString()))
                            {
                                // The previous colour is stored in Tag as its ToString text, not
                                // as a Color, so code that reads Tag back receives a string.
                                var originalColour = row.DefaultCellStyle.ForeColor.ToString();
                                row.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#CD5C5C");
                                row.Tag = originalColour;
                                throw new Exception($"required data for {colName} is missing from row {row.Index}");
                            }
                        }

                        // FormattedValue is the text the grid displays, so the dictionary holds
                        // display text rather than the raw cell Value.
                        string cellValue = cell.FormattedValue.ToString();
                        rowCells[cell.OwningColumn.Name] = cellValue;
                    }

                    // Rows are added in grid order, so list index i matches the i-th non-new row.
                    rows.Add(rowCells);
                }

            }

            return rows;
        }
    }
}
