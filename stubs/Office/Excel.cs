// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel): Office cannot run here and no interop
// package is served. Only the members the program calls. SaveAs writes the cells that were set to the named
// file: CSV for a .csv name, otherwise an Excel 2003 XML spreadsheet (SpreadsheetML), which Excel opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>
        /// Does nothing in this stub, whereas Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            return new Workbook();
        }
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                int r = Convert.ToInt32(RowIndex);
                if (!Rows.ContainsKey(r)) Rows[r] = new SortedDictionary<int, object>();
                Rows[r][Convert.ToInt32(ColumnIndex)] = value;
            }
        }
    }

    public class Worksheet
    {
        private readonly Range cells = new Range();

        public Range Cells { get { return cells; } }
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet { get { return sheet; } }

        /// <summary>
        /// This stub takes only the file name, with none of the FileFormat and other arguments of
        /// Excel's SaveAs, and picks CSV or SpreadsheetML from the extension alone.
        /// </summary>
        public void SaveAs(object Filename)
        {
            string file = (string)Filename;
            bool csv = Path.GetExtension(file).ToLowerInvariant() == ".csv";
            StringBuilder sb = new StringBuilder();
            if (!csv)
            {
                sb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
                sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
                sb.Append("<Worksheet ss:Name=\"Sheet1\"><Table>\r\n");
            }
            int lastRow = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in sheet.Cells.Rows)
            {
                sb.Append(csv ? new string('\n', row.Key - lastRow - 1).Replace("\n", "\r\n") : "<Row ss:Index=\"" + row.Key + "\">");
                lastRow = row.Key;
                int last = 0;
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    string text = Convert.ToString(cell.Value);
                    if (csv)
                    {
                        sb.Append(new string(',', cell.Key - last - (last == 0 ? 1 : 0)));
                        sb.Append("\"" + text.Replace("\"", "\"\"") + "\"");
                    }
                    else
                    {
                        bool number = cell.Value is int || cell.Value is double || cell.Value is float || cell.Value is decimal;
                        sb.Append("<Cell ss:Index=\"" + cell.Key + "\"><Data ss:Type=\"" + (number ? "Number" : "String") + "\">" + SecurityElement.Escape(text) + "</Data></Cell>");
                    }
                    last = cell.Key;
                }
                sb.Append(csv ? "\r\n" : "</Row>\r\n");
            }
            if (!csv)
            {
                sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            }
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
        }

        /// <summary>
        /// Does nothing in this stub; Excel's Close closes the workbook.
        /// </summary>
        public void Close()
        {
        }
    }
}
