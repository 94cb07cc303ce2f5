using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace Veltetec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 导出Word: writes the text of the result window (tbResult) to a new Word document saved
        /// where the user chooses.
        /// </summary>
        private void btopenword_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.doc|*.doc|*.rtf|*.rtf";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Word.Application wordApp = new Word.Application();
                    Word.Document wordDoc = wordApp.Documents.Add();
                    wordDoc.Content.Text = frf.tbResult.Text;
                    wordDoc.SaveAs(sfd.FileName);
                    wordDoc.Close();
                    wordApp.Quit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 导出Excel: writes the measurement table filled by CutStr to a new Excel workbook saved
        /// where the user chooses, one row per measurement: index, type and its results.
        /// </summary>
        private void btOpenExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.xls|*.xls|*.csv|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Excel.Application excelApp = new Excel.Application();
                    Excel.Workbook excelBook = excelApp.Workbooks.Add();
                    Excel.Worksheet excelSheet = (Excel.Worksheet)excelBook.ActiveSheet;
                    int row = 1;
                    // Rows without an index are empty or were cleared when a new set began.
                    for (int i = 1; i < 100; i++)
                    {
                        if (!String.IsNullOrEmpty(Measured_output[i, 1]))
                        {
                            for (int j = 1; j <= 9; j++)
                            {
                                excelSheet.Cells[row, j] = Measured_output[i, j];
                            }
                            row++;
                        }
                    }
                    excelBook.SaveAs(sfd.FileName);
                    excelBook.Close();
                    excelApp.Quit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
