/*
 * Turns a multi-line measurement text block into one localized row of a shared string table, runs
 * a timed continuous-snapshot dialog, and tracks edits in an advanced camera settings dialog.
 * CutStr walks the text line by line with a state counter and writes the parsed fields into the
 * caller's table at the row named by the text's index line. The snapshot handlers share the AllPic
 * counter, the countdown text in csf.label2 and the csf.Timestart timer: Start loads the count,
 * each tick counts down and snaps at zero, and Pause, Con and Quit stop or reset the run.
 * InitContinueSnap and InitAdvancedSetting attach the event handlers, so they must run before
 * their dialogs are used. The settings handlers compare controls against baselines captured at
 * init to decide whether Apply is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace Veltetec
{
    public partial class MainForm : Form
    {










        private string[,] CutStr(int maxLength, string str, out string index_name, ref string[,] Measured_output)
        {
            string strText = str;
            string strSpaceSymbol = "";
            string measured_type = "";
            index_name = "";

            string[] Measured_result = new string[7] {"","","","","","","" };
            // Set from the raw type code before it is localized, because the Replace calls below
            // turn codes such as "type=50" into display text; it decides which label
            // "circumference" gets in slot 2.
            bool Angle = false;
            // Position of the "\r" that ended the previous line; the next line starts at strIndex
            // + 2, past the "\n".
            int strIndex = 0;
            int strPos = 0;
            // State counter: 1 before the first line ends, then one higher per "\r", reaching 12
            // after the last line that is read.
            int Symbol_num = 1;

            for (int i = 0; i <= strText.Length - 1; i++)
            {
                //截取回车符     10 13

                strSpaceSymbol = strText.Substring(i, 1);

                // The blocks are ordered from state 11 down to state 1 so that one "\r" advances
                // only one state: each block sets Symbol_num to the next value, and no block
                // further down the loop body tests that value in the same pass. In ascending order
                // the new state would consume the same "\r" again.
                if (strSpaceSymbol == "\r" && Symbol_num == 11)
                {
                    strPos = i - strIndex;
                    Measured_result[6] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);                   
                    // String.Replace is ordinal and case-sensitive, and each call works on the
                    // result of the one before, so only lower-case English keys are swapped for
                    // labels read from the language file; a key that is not found leaves the text
                    // unchanged.
                    Measured_result[6] = Measured_result[6].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    Measured_result[6] = Measured_result[6].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[6] = Measured_result[6].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                    Measured_result[6] = Measured_result[6].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[6] = Measured_result[6].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                    Measured_result[6] = Measured_result[6].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[6] = Measured_result[6].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[6] = Measured_result[6].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[6] = Measured_result[6].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    strIndex = i;
                    Symbol_num = 12;
                }


                if (strSpaceSymbol == "\r" && Symbol_num == 10)
                {
                    strPos = i - strIndex;
                    Measured_result[5] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    Measured_result[5] = Measured_result[5].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    Measured_result[5] = Measured_result[5].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[5] = Measured_result[5].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                    Measured_result[5] = Measured_result[5].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[5] = Measured_result[5].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                    Measured_result[5] = Measured_result[5].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[5] = Measured_result[5].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[5] = Measured_result[5].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[5] = Measured_result[5].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    strIndex = i;
                    Symbol_num = 11;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 9)
                {
                    strPos = i - strIndex;
                    Measured_result[4] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    Measured_result[4] = Measured_result[4].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    Measured_result[4] = Measured_result[4].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[4] = Measured_result[4].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                    Measured_result[4] = Measured_result[4].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[4] = Measured_result[4].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                    Measured_result[4] = Measured_result[4].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[4] = Measured_result[4].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[4] = Measured_result[4].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[4] = Measured_result[4].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    strIndex = i;
                    Symbol_num = 10;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 8)
                {
                    strPos = i - strIndex;
                    Measured_result[3] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    Measured_result[3] = Measured_result[3].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    Measured_result[3] = Measured_result[3].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[3] = Measured_result[3].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Radius"));
                    Measured_result[3] = Measured_result[3].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[3] = Measured_result[3].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Width"));
                    Measured_result[3] = Measured_result[3].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[3] = Measured_result[3].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    Measured_result[3] = Measured_result[3].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Angle"));
                    Measured_result[3] = Measured_result[3].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    // Only slot 3 also maps "distance", to the length label.
                    Measured_result[3] = Measured_result[3].Replace("distance", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Length"));
                    strIndex = i;
                    Symbol_num = 9;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 7)
                {
                    strPos = i - strIndex;
                    Measured_result[2] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    Measured_result[2] = Measured_result[2].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Length"));
                    Measured_result[2] = Measured_result[2].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Perimeter"));
                    Measured_result[2] = Measured_result[2].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Radius"));
                    Measured_result[2] = Measured_result[2].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Angle"));
                    Measured_result[2] = Measured_result[2].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Width"));
                    Measured_result[2] = Measured_result[2].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[2] = Measured_result[2].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Area"));
                    // Slot 2 is the only slot where "circumference" depends on the type: the
                    // perimeter label for types 49, 50 and 52, the area label for every other
                    // type.
                    if(Angle)
                    {
                        Measured_result[2] = Measured_result[2].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Perimeter"));
                    }
                    else
                    {
                        Measured_result[2] = Measured_result[2].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_Area"));
                    }
                    strIndex = i;
                    Symbol_num = 8;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 6)
                {
                    strPos = i - strIndex;
                    Measured_result[1] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    // Slot 1 uses its own key list, with "angel", "height" and "s_diameter", which
                    // the other slots do not map.
                    Measured_result[1] = Measured_result[1].Replace("angel", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Angle"));
                    Measured_result[1] = Measured_result[1].Replace("height", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Height"));
                    Measured_result[1] = Measured_result[1].Replace("size", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Area"));
                    Measured_result[1] = Measured_result[1].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Angle"));
                    Measured_result[1] = Measured_result[1].Replace("s_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_ShortDiameter"));
                    Measured_result[1] = Measured_result[1].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Perimeter"));

                    // measured_type already holds the localized type name here, so a polygon is
                    // recognised by its display name; this only matches when the language file's
                    // polygon tooltip text equals one of these strings.
                    if (measured_type == "多边形测量" || measured_type == "polygon measurement" || measured_type == "Polygon"|| measured_type == "多邊形測量" || measured_type == "多角形" || measured_type == "Polygonmätning" || measured_type == "Многоугольник")
                    {
                        // Turns unit names in slot 1 into squared units for polygons, so "12.5mm"
                        // becomes "12.5mm²".
                        Measured_result[1] = Measured_result[1].Replace("mm", "mm²");
                        Measured_result[1] = Measured_result[1].Replace("cm", "cm²");
                        Measured_result[1] = Measured_result[1].Replace("um", "um²");
                        Measured_result[1] = Measured_result[1].Replace("inch", "inch²");
                    }                 
                    strIndex = i;
                    Symbol_num = 7;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 5)
                {
                    strPos = i - strIndex;
                    Measured_result[0] = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    Measured_result[0] = Measured_result[0].Replace("length", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Length"));
                    Measured_result[0] = Measured_result[0].Replace("calcCircumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Perimeter"));
                    Measured_result[0] = Measured_result[0].Replace("radius", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Radius"));
                    Measured_result[0] = Measured_result[0].Replace("angle", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Angle"));
                    Measured_result[0] = Measured_result[0].Replace("width", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Length"));
                    Measured_result[0] = Measured_result[0].Replace("l_diameter", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity", "Text_Calc_LongDiameter"));
                    Measured_result[0] = Measured_result[0].Replace("circumference", Veltetec.oComponent2.oLang.oReadLangFromIni("CalcEntity","Text_Calc_Perimeter"));
                    strIndex = i;
                    Symbol_num = 6;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 4)
                {
                    strPos = i - strIndex;
                    index_name = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    index_name=index_name.Replace("index=","");
                    strIndex = i;
                    Symbol_num = 5;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 3)
                {
                    strPos = i - strIndex;
                    measured_type = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);
                    // Compared against the raw codes here because the Replace calls below change
                    // the text.
                    if (measured_type == "type=50" || measured_type == "type=49"|| measured_type=="type=52")
                    {
                        Angle = true;
                    }

                    // Each known code becomes the main form's tooltip text for its measuring tool;
                    // a code not listed stays as "type=NN".
                    measured_type = measured_type.Replace("type=48", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcLine"));
                    measured_type = measured_type.Replace("type=54", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcFold"));
                    measured_type = measured_type.Replace("type=58", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcCenterDist"));
                    measured_type = measured_type.Replace("type=52", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcPie"));
                    measured_type = measured_type.Replace("type=56", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcAngle"));
                    measured_type = measured_type.Replace("type=57", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalc4PtAngle"));
                    measured_type = measured_type.Replace("type=49", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcRectangle"));
                    measured_type = measured_type.Replace("type=53", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcPolygon"));
                    measured_type = measured_type.Replace("type=51", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcRound"));
                    measured_type = measured_type.Replace("type=50", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcEllipse"));
                    measured_type = measured_type.Replace("type=59", Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "ToolTipText_btCalcParallelDist"));

                    strIndex = i;

                    Symbol_num = 4;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 2)
                {

                     // Example: text "A\r\nB\r\n..." has its first "\r" at 1 and its second at 4;
                     // strPos = 4 - 1 = 3, then the substring starts at 1 + 2 = 3 with length 3 -
                     // 2 = 1 and yields "B".
                     strPos = i - strIndex;
                    string measured = strText.Substring(strIndex = strIndex + 2, strPos = strPos - 2);

                    strIndex = i;
                    Symbol_num = 3;
                }
                if (strSpaceSymbol == "\r" && Symbol_num == 1)
                {
                    // The first line runs from index 0 up to the first "\r", so unlike later lines
                    // no "\r\n" has to be skipped at its start.
                    string product_type = strText.Substring(0, i);

                    strIndex = i;
                    Symbol_num = 2;
                }
            }

            // Any index other than "1" only overwrites its own row, columns 1 to 9. index_name
            // must be numeric, or int.Parse throws, and must lie within the table's row range.
            if (index_name != "1")
            {
                Measured_output[int.Parse(index_name), 1] = index_name;
                Measured_output[int.Parse(index_name), 2] = measured_type;
                Measured_output[int.Parse(index_name), 3] = Measured_result[0];
                Measured_output[int.Parse(index_name), 4] = Measured_result[1];
                Measured_output[int.Parse(index_name), 5] = Measured_result[2];
                Measured_output[int.Parse(index_name), 6] = Measured_result[3];
                Measured_output[int.Parse(index_name), 7] = Measured_result[4];
                Measured_output[int.Parse(index_name), 8] = Measured_result[5];
                Measured_output[int.Parse(index_name), 9] = Measured_result[6];
            }
            else
            {
                // Index "1" starts a new set: rows 1 to 99, columns 1 to 6, are cleared before row
                // 1 is written, so the table needs at least 100 rows and 10 columns.
                for (int i = 1; i < 100; i++)
                {
                    for (int j = 1; j < 7; j++)
                    {
                        Measured_output[i, j] = "";
                    }

                }

                Measured_output[int.Parse(index_name), 1] = index_name;
                Measured_output[int.Parse(index_name), 2] = measured_type;
                Measured_output[int.Parse(index_name), 3] = Measured_result[0];
                Measured_output[int.Parse(index_name), 4] = Measured_result[1];
                Measured_output[int.Parse(index_name), 5] = Measured_result[2];
                Measured_output[int.Parse(index_name), 6] = Measured_result[3];
                Measured_output[int.Parse(index_name), 7] = Measured_result[4];
                Measured_output[int.Parse(index_name), 8] = Measured_result[5];
                Measured_output[int.Parse(index_name), 9] = Measured_result[6];
            }
            return Measured_output;
        }


        /// <summary>
        /// Attaches the continuous-snapshot dialog's handlers and prepares its countdown display
        /// and timer. Both text boxes share one digit-only KeyPress filter. label2 starts out
        /// showing the interval from txtSetTime and is the text Timerun counts down. AutoReset
        /// keeps Elapsed firing until the timer is stopped or disabled. Calling this method a
        /// second time would attach every handler twice.
        /// </summary>
        public void InitContinueSnap()
        {
            csf.btContinueSnapPause.Click += new EventHandler(btContinueSnapPause_Click);
            csf.btContinueSnapCon.Click += new EventHandler(btContinueSnapCon_Click);
            csf.btContinueSnapQuit.Click += new EventHandler(btContinueSnapQuit_Click);
            csf.btContinueSnapStart.Click += new EventHandler(btContinueSnapStart_Click);
            csf.FormClosed += new FormClosedEventHandler(csf_FormClosed);
            csf.txtSetAllPic.KeyPress += new KeyPressEventHandler(txtSetAllPic_KeyPress);
            csf.txtSetTime.KeyPress += new KeyPressEventHandler(txtSetAllPic_KeyPress);
            csf.txtSetAllPic.TextChanged += new EventHandler(txtSetAllPic_TextChanged);
            csf.txtSetTime.TextChanged += new EventHandler(txtSetTime_TextChanged);
            csf.label2.Text = csf.txtSetTime.Text;
            csf.label2.Font = new Font("宋体", 33, FontStyle.Underline);
            csf.Timestart.Elapsed += new ElapsedEventHandler(Timerun);
            csf.Timestart.AutoReset = true;
        }
        /// <summary>
        /// Runs however the dialog closes, including through Quit. It releases the timer, then,
        /// unless the still resolution box shows "3200 × 2400", reapplies the scan video format
        /// from cbScanVideoRes and restarts the preview in pbScan, and finally sets the LED to the
        /// main form's tbLED value.
        /// </summary>
        private void csf_FormClosed(object sender, FormClosedEventArgs e)
        {
            csf.Timestart.Dispose();
            if (cbStilRes.Text != "3200 × 2400")
            {
                oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbScanVideoRes.Handle, false);
                oDshow.oDshow_StartPreview(pbScan.Handle, false);
            }
            UvcEx29.Ex29_SetLEDValue(tbLED.Value);
            csf.Close();
        }

        /// <summary>
        /// Stops the timer but leaves AllPic and the countdown label as they are, so Start resumes
        /// with the remaining count: Start reloads AllPic from the text box only when it holds 999.
        /// </summary>
        public void btContinueSnapPause_Click(object sender, EventArgs e)
        {
            csf.btContinueSnapStart.Visible = true;
            csf.btContinueSnapPause.Visible = false;
            csf.btContinueSnapCon.Visible = true;
            csf.btContinueSnapQuit.Visible = true;
            csf.Timestart.Stop();
        }
        /// <summary>
        /// Resets the run instead of resuming it: disables the timer, puts the countdown back to
        /// the interval text, sets AllPic to the 999 sentinel so the next Start reads the count
        /// again, and re-enables both text boxes.
        /// </summary>
        public void btContinueSnapCon_Click(object sender, EventArgs e)
        {
            csf.btContinueSnapStart.Visible = true;
            csf.btContinueSnapPause.Visible = false;
            csf.btContinueSnapCon.Visible = false;
            csf.btContinueSnapQuit.Visible = true;
            csf.Timestart.Enabled = false;
            csf.label2.Text = csf.txtSetTime.Text;
            AllPic = 999;
            csf.txtSetTime.Enabled = csf.txtSetAllPic.Enabled = true;
        }

        /// <summary>
        /// Resets AllPic and the timer before closing; csf_FormClosed then restores the preview and
        /// the LED.
        /// </summary>
        public void btContinueSnapQuit_Click(object sender, EventArgs e)
        {
            AllPic = 999;
            csf.Timestart.Enabled = false;
            csf.Close();
        }
        /// <summary>
        /// Needs both text boxes filled, otherwise it shows the language file's TempWriteNum
        /// message. AllPic at 999 means no run is in progress, so the count is read from
        /// txtSetAllPic; any other value belongs to a paused run and is kept. Hiding Start matters
        /// because Timerun ignores ticks while Start is visible.
        /// </summary>
        public void btContinueSnapStart_Click(object sender, EventArgs e)
        {
            string txt = null;
            txt = Veltetec.oComponent2.oLang.oReadLangFromIni("ContinueSnapForm", "TempWriteNum");
            if (!string.IsNullOrEmpty(csf.txtSetTime.Text) && !string.IsNullOrEmpty(csf.txtSetAllPic.Text))
            {
                if (AllPic == 999)
                {
                    AllPic = int.Parse(csf.txtSetAllPic.Text);
                }
                csf.btContinueSnapStart.Visible = false;
                csf.btContinueSnapPause.Visible = true;
                csf.btContinueSnapCon.Visible = true;
                csf.btContinueSnapQuit.Visible = true;
                csf.txtSetAllPic.Enabled = false;
                csf.txtSetTime.Enabled = false; ;
                csf.Timestart.Enabled = true;
                csf.Timestart.Start();
            }
            else
            {
                MessageBox.Show(txt);
            }
        }

        /// <summary>
        /// Runs on each timer tick. The countdown lives in label2 as text: it is parsed and lowered
        /// by one, or, at 0, a snapshot is taken through btSnap_Click, AllPic is lowered and the
        /// countdown reloads from txtSetTime. Example with interval 3 and count 2: ticks show 2, 1,
        /// 0, the fourth tick snaps and shows 3, the eighth snaps again, and the ninth finds AllPic
        /// at 0 and ends the run, so snapshots come every interval + 1 ticks.
        /// </summary>
        public void Timerun(object source, ElapsedEventArgs e)
        {
            // Start is visible whenever the run is paused, reset or finished, so those ticks
            // change nothing.
            if (csf.btContinueSnapStart.Visible)
            {
                return;
            }
            else
            {
                string txt = null;
                int time = int.Parse(csf.label2.Text);
                // Checked before the countdown, so the end is reported one tick after the last
                // snapshot; AllPic returns to 999 so the next Start reads a new count.
                if (AllPic == 0)
                {
                    txt = Veltetec.oComponent2.oLang.oReadLangFromIni("ContinueSnapForm", "Temptheend");
                    AllPic = 999;
                    csf.Timestart.Enabled = false;
                    MessageBox.Show(txt);
                    csf.btContinueSnapStart.Visible = true;
                    csf.btContinueSnapPause.Visible = false;
                    csf.btContinueSnapCon.Visible = false;
                    csf.btContinueSnapQuit.Visible = true;
                    csf.txtSetTime.Enabled = csf.txtSetAllPic.Enabled = true;

                }
                else if (time == 0)
                {
                    // The timer is stopped while the snapshot is taken and started again
                    // afterwards, which also restarts its interval.
                    csf.Timestart.Stop();
                    btSnap_Click(btSnap, null);
                    AllPic--;
                    // The interval text box is disabled during a run, so the reloaded value is the
                    // one the run started with.
                    time = int.Parse(csf.txtSetTime.Text);
                    csf.Timestart.Start();
                }
                else
                {
                    time--;
                }
                // Written back on every branch; in the finishing branch time still holds the
                // parsed label value.
                csf.label2.Text = time.ToString();
            }
        }

        /// <summary>
        /// Lets through only the digits '0' to '9' (codes 48 to 57) and backspace (8); any other
        /// key is marked handled and never reaches the text box.
        /// </summary>
        private void txtSetAllPic_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int KeyNum = (int)e.KeyChar;
                if ((KeyNum < 48 || KeyNum > 57)) //按下的不是数字键。
                {
                    if (KeyNum != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Normalizes the count after each edit by parsing it and writing it back, so "007" becomes
        /// "7", a negative number becomes 20 and one above 999 becomes 100. Empty or non-numeric
        /// text makes int.Parse throw, which is caught, leaving the text as typed; Start refuses to
        /// run while it is empty.
        /// </summary>
        private void txtSetAllPic_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int num = int.Parse(csf.txtSetAllPic.Text);
                if (num < 0)
                {
                    num = 20;
                }
                else if (num > 999)
                {
                    num = 100;
                }
                csf.txtSetAllPic.Text = num.ToString();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Same normalization for the interval, with negatives set to 3 and values above 999 set to
        /// 999; the result is also copied to label2, so editing the interval resets the countdown
        /// display.
        /// </summary>
        private void txtSetTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int time = int.Parse(csf.txtSetTime.Text);
                if (time < 0)
                {
                    time = 3;
                }
                else if (time > 999)
                {
                    time = 999;
                }
                csf.label2.Text = csf.txtSetTime.Text = time.ToString();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Loads saved settings into the advanced settings dialog, attaches its handlers, and
        /// records the baselines pdfDir, pidDir, recordDir, bAudioRecord, targetLight, backLight
        /// and powerlineVal that the change handlers compare against to switch Apply on or off.
        /// bCheck keeps the raw boolWifi text for rbConnectWiredDevice_CheckedChanged. Apply starts
        /// disabled because nothing differs from the baselines yet.
        /// </summary>
        public void InitAdvancedSetting()
        {
            fmCamAdSet.ckAdIsRecordAudio.Visible = bRecordAudio;
            bCheck = Veltetec.oComponent2.oLang.oReadStringFromIni("DefaultSetting", "boolWifi", sw.SettingFilePath);
            // Convert.ToInt32 throws if the saved PowerLineValue text is not a number.
            oDshow.Proc.PowerLine.DefaultVal = Convert.ToInt32(Veltetec.oComponent2.oLang.oReadStringFromIni("DefaultSetting", "PowerLineValue", sw.SettingFilePath));
            fmCamAdSet.btAdSetOK.Click += new EventHandler(btAdSetOK_Click);
            fmCamAdSet.btAdSetCancel.Click += new EventHandler(btAdSetCancel_Click);
            fmCamAdSet.btAdSetApply.Click += new EventHandler(btAdSetApply_Click);
            fmCamAdSet.btAdSnapPicDirBrowse.Click += new EventHandler(OnBtDirBrowse);
            fmCamAdSet.btAdSnapPdfDirBrowse.Click += new EventHandler(OnBtDirBrowse);
            fmCamAdSet.btAdSnapOcrDirBrowse.Click += new EventHandler(OnBtDirBrowse);
            // FileDirs is read by position: 0 into txtAdSnapPicDir, 1 into txtAdSnapPdfDir, 3 into
            // txtAdSnapOcrDir and 2 into txtAdRecordFileDir below.
            fmCamAdSet.txtAdSnapPicDir.Text = doc.FileDirs[0];
            fmCamAdSet.txtAdSnapPdfDir.Text = doc.FileDirs[1];
            fmCamAdSet.txtAdSnapOcrDir.Text = doc.FileDirs[3];
            fmCamAdSet.btAdRecordDirBrowse.Click += new EventHandler(OnBtDirBrowse);
            fmCamAdSet.ckAdIsRecordAudio.CheckedChanged += new EventHandler(ckAdIsRecordAudio_CheckedChanged);
            fmCamAdSet.txtAdRecordFileDir.Text = doc.FileDirs[2];
            // The checkbox can only be changed when an audio device was found, but it still shows
            // the saved bRecordAudio choice.
            fmCamAdSet.ckAdIsRecordAudio.Enabled = bFindAudioDev;
            fmCamAdSet.ckAdIsRecordAudio.Checked = bRecordAudio;
            fmCamAdSet.rbConnectWirelessDevice.CheckedChanged += new EventHandler(rbConnectWiredDevice_CheckedChanged);
            fmCamAdSet.rbConnectWiredDevice.CheckedChanged += new EventHandler(rbConnectWiredDevice_CheckedChanged);
            // Wired is selected unless boolWifi reads exactly "true"; this comparison is
            // case-sensitive, unlike the one in rbConnectWiredDevice_CheckedChanged.
            bool b =  Veltetec.oComponent2.oLang.oReadStringFromIni("DefaultSetting", "boolWifi", sw.SettingFilePath) == "true" ? false : true;
            fmCamAdSet.rbConnectWiredDevice.Checked = b;
            fmCamAdSet.rbConnectWirelessDevice.Checked = !b;
            // Drops the third tab page from the dialog.
            if (fmCamAdSet.tabAdSet.TabPages[2] != null)
                fmCamAdSet.tabAdSet.TabPages.Remove(fmCamAdSet.tabAdSet.TabPages[2]);
            // Baselines are taken from the controls after they were filled, so they match the
            // loaded settings.
            pdfDir = fmCamAdSet.txtAdSnapPdfDir.Text;
            pidDir = fmCamAdSet.txtAdSnapPicDir.Text;
            recordDir = fmCamAdSet.txtAdRecordFileDir.Text;
            bAudioRecord = fmCamAdSet.ckAdIsRecordAudio.Checked;
            targetLight = fmCamAdSet.tbAdGain.Value;
            backLight = fmCamAdSet.tbAdBackLight.Value;
            powerlineVal = oDshow.Proc.PowerLine.DefaultVal;
            fmCamAdSet.btAdSetApply.Enabled = false;
        }

        /// <summary>
        /// Shared by the four Browse buttons; the sender is matched by reference to pick the text
        /// box that receives the chosen folder. Cancelling the dialog changes nothing. Apply is
        /// enabled while any of the four paths differs from its baseline and disabled once all
        /// match again, so browsing back to the old folder turns it off.
        /// </summary>
        private void OnBtDirBrowse(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            FolderBrowserDialog fbDlg = new FolderBrowserDialog();
            fbDlg.RootFolder = Environment.SpecialFolder.Desktop;
            if (fbDlg.ShowDialog() == DialogResult.OK)
            {
                if (bt == fmCamAdSet.btAdSnapPdfDirBrowse)
                    fmCamAdSet.txtAdSnapPdfDir.Text = fbDlg.SelectedPath;
                else if (bt == fmCamAdSet.btAdSnapPicDirBrowse)
                    fmCamAdSet.txtAdSnapPicDir.Text = fbDlg.SelectedPath;
                else if (bt == fmCamAdSet.btAdRecordDirBrowse)
                    fmCamAdSet.txtAdRecordFileDir.Text = fbDlg.SelectedPath;
                else if (bt == fmCamAdSet.btAdSnapOcrDirBrowse)
                {
                    fmCamAdSet.txtAdSnapOcrDir.Text = fbDlg.SelectedPath;
                }
                if (pdfDir != fmCamAdSet.txtAdSnapPdfDir.Text || pidDir != fmCamAdSet.txtAdSnapPicDir.Text || recordDir != fmCamAdSet.txtAdRecordFileDir.Text || ocrDir != fmCamAdSet.txtAdSnapOcrDir.Text)
                    fmCamAdSet.btAdSetApply.Enabled = true;
                else
                    fmCamAdSet.btAdSetApply.Enabled = false;
            }
            fbDlg.Dispose();
        }

        /// <summary>
        /// bRecordAudio follows the checkbox only while an audio device is present; Apply compares
        /// against bAudioRecord, the value captured by InitAdvancedSetting.
        /// </summary>
        private void ckAdIsRecordAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (bFindAudioDev)
                bRecordAudio = fmCamAdSet.ckAdIsRecordAudio.Checked;
            if (bAudioRecord != fmCamAdSet.ckAdIsRecordAudio.Checked)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }

        /// <summary>
        /// Attached to both radio buttons, so one switch raises it twice, with the same result each
        /// time since only the wireless state is read. bool.ToString gives "True" or "False", and
        /// the case-insensitive compare lets a saved "true" or "false" match, so Apply is off
        /// whenever the selection equals the saved setting.
        /// </summary>
        private void rbConnectWiredDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (string.Compare(bCheck, fmCamAdSet.rbConnectWirelessDevice.Checked.ToString(), true) == 0)
                fmCamAdSet.btAdSetApply.Enabled = false;
            else
                fmCamAdSet.btAdSetApply.Enabled = true;
        }

        /// <summary>
        /// Sends the trackbar value to the camera as the backlight compensation property, then has
        /// oDshow_SetProp2Ctl update the trackbar and its text box from the stored min, max, value
        /// and flags so both controls show the same value. Apply is on while the trackbar differs
        /// from backLight.
        /// </summary>
        private void tbAdBackLight_Scroll(object sender, EventArgs e)
        {
            TrackBar tb = sender as TrackBar;
            oDshow.Proc.BacklightCompensation.CurVal = tb.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal,
                                        oDshow.Proc.BacklightCompensation.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max, oDshow.Proc.BacklightCompensation.CurVal, oDshow.Proc.BacklightCompensation.CurFlags,
                                        fmCamAdSet.tbAdBackLight.Handle, fmCamAdSet.txtAdBackLight.Handle, IntPtr.Zero);
            if (backLight != fmCamAdSet.tbAdBackLight.Value)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }

        /// <summary>
        /// Same flow as the backlight trackbar for the gain property; targetLight holds the
        /// tbAdGain value captured at init, so Apply is on while the gain differs from it.
        /// </summary>
        private void tbAdGain_Scroll(object sender, EventArgs e)
        {
            TrackBar tb = sender as TrackBar;
            oDshow.Proc.Gain.CurVal = tb.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal, oDshow.Proc.Gain.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, oDshow.Proc.Gain.CurFlags,
                                        fmCamAdSet.tbAdGain.Handle, fmCamAdSet.txtAdGain.Handle, IntPtr.Zero);
            if (targetLight != fmCamAdSet.tbAdGain.Value)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }

        /// <summary>
        /// Combo index 0 maps to property value 1 and every other index to 2. The value is sent to
        /// the camera and compared with powerlineVal, which InitAdvancedSetting took from the
        /// PowerLine default read from the settings file.
        /// </summary>
        private void cbAdPowerline_SelectedIndexChanged(object sender, EventArgs e)
        {
            oDshow.Proc.PowerLine.CurVal = fmCamAdSet.cbAdPowerline.SelectedIndex == 0 ? 1 : 2;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.CurVal, oDshow.Proc.PowerLine.CurFlags);
            if (powerlineVal != oDshow.Proc.PowerLine.CurVal)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }

        /// <summary>
        /// Sends the stored backlight compensation default value and flags to the camera and pushes
        /// them into the trackbar and text box; Apply is then judged from the trackbar as it stands
        /// after that update.
        /// </summary>
        private void btAdDefaultBackLight_Click(object sender, EventArgs e)
        {
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.DefaultVal,
                            oDshow.Proc.BacklightCompensation.DefaultFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max, oDshow.Proc.BacklightCompensation.DefaultVal, 
                            oDshow.Proc.BacklightCompensation.DefaultFlags, fmCamAdSet.tbAdBackLight.Handle, 
                            fmCamAdSet.txtAdBackLight.Handle, IntPtr.Zero);
            if (backLight != fmCamAdSet.tbAdBackLight.Value)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }
    }
}
