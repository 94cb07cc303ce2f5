/*
 * Handlers on the main form that take values typed into text boxes and send them to the camera
 * through oDshow or UvcEx29, then keep the matching slider, text box and checkbox in step. The
 * device handlers set the stored value first, send it to the device, and then call
 * oDshow_SetProp2Ctl with the control handles so the controls show the same numbers. The document
 * handlers turn a percent value into a byte and preview it through ColorCurves. Other helpers open
 * capture property pages, apply a dark colour scheme, restore default files, record a Wi-Fi flag
 * in the settings file and react to clicks in the file tree.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Diagnostics;
using System.Resources;

using Veltetec.oComponent2;
using Veltetec.oComponent;
using Veltetec;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Xml.Xsl;
using Veltetec.oPhotoAlbum2;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Win32;

using System.Net.Sockets;

namespace Veltetec
{
    public partial class MainForm : Form
    {

        #region Form Component






        #endregion

        #region event function


        public void txtBacklightCompControl_TextValueChaned(object sender, EventArgs e)
        {
            // One value lands in both CurVal and the slider. Convert.ToInt32 throws
            // FormatException on empty or non-numeric text, so any other input stops the handler
            // here.
            oDshow.Proc.BacklightCompensation.CurVal = tbBacklightComp.Value = Convert.ToInt32(this.txtBacklightCompControl.Text);

            // The value is sent with the Manual flag, so the device uses this number rather than
            // its own automatic setting.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal, oDshow.TVFlags.Manual);

            // The range and value are read back from Proc. IntPtr.Zero fills the third handle
            // slot, where the LED handler passes its checkbox.
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max,
                oDshow.Proc.BacklightCompensation.CurVal, (int)oDshow.TVFlags.Manual, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);
        }

        private void cbPowerline_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores 1 and every other index stores 2; for example, index 1 gives 2.
            // Unlike the backlight handler, the existing CurFlags are kept.
            oDshow.Proc.PowerLine.CurVal = cbPowerline.SelectedIndex == 0 ? 1 : 2;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.CurVal, oDshow.Proc.PowerLine.CurFlags);
        }

        public void txtLedControl_TextValueChaned(object sender, EventArgs e)
        {
            // LedCur is the field that UvcEx29 receives at the end of this handler.
            int led = LedCur = Convert.ToInt32(this.txtLedControl.Text);
            // Any value above 0 ticks the checkbox, while 0 or a negative value clears it.
            ckLedOn.Checked = led > 0 ? true : false;

            // The range here is a fixed 0 to 6 and is not read from the device.
            oDshow.oDshow_SetProp2Ctl(0, 6, led,
                (int)oDshow.TVFlags.Manual, tbLED.Handle, txtLedControl.Handle, ckLedOn.Handle);
            // The LED level goes to the device only after the controls have been updated.
            UvcEx29.Ex29_SetLEDValue(LedCur);
        }

        public void txtDocColorCurves_TextValueChaned(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            tbDocColorCurves.Value = Convert.ToInt32(txtDocColorCurves.Text);
            double val;
            // The slider's integer is turned into a double by way of a string, so the parse
            // succeeds for any slider value.
            double.TryParse(tbDocColorCurves.Value.ToString(), out val);
            // The percent is inverted onto 0 to 255: 0 gives 255, 100 gives 0, and 50 gives 127.5,
            // which the byte cast below truncates to 127.
            val = 255 * (1 - (val / 100));
            // The mapped value is passed as the third argument, with 0, 0 and 255 in the other
            // level slots. The result is only a preview.
            ColorCurves(0, 0, (byte)val, 255, 7, EffectApplyType.EffectApplyType_Preview);
            // The text is rewritten from the slider value, so input such as "007" shows as "7".
            txtDocColorCurves.Text = tbDocColorCurves.Value.ToString();
        }

        public void txtDocTextAddControl_TextValueChaned(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            FindControl(tabpDoc);
            tbDocTextadd.Value = Convert.ToInt32(txtDocTextAddControl.Text);
            double val;
            double.TryParse(tbDocTextadd.Value.ToString(), out val);
            // The percent is scaled up to 0 to 255: 40 gives 102, and 100 gives 255.
            val = 2.55 * val;
            // Here the mapped value goes in the first argument. The colour-curves handler above
            // uses the third argument instead.
            ColorCurves((byte)val, 0, 255, 255, 7, EffectApplyType.EffectApplyType_Preview);
            txtDocTextAddControl.Text = tbDocTextadd.Value.ToString();
        }
        #endregion
        #region others
        //------------------------------- common ---------------------

        private void btResolution_Click(object sender, EventArgs e)
        {
            // Preview into pbScan starts again after the pin property page call returns.
            oDshow.oDshow_CallVideoCapturePinPage(this.Handle, false);
            oDshow.oDshow_StartPreview(pbScan.Handle, false);
        }

        private void btProp_Click(object sender, EventArgs e)
        {
            // The same pattern is used for the capture filter's own property page.
            oDshow.oDshow_CallVideoCaptureFilterPage(this.Handle, false);
            oDshow.oDshow_StartPreview(pbScan.Handle, false);
        }

        private void SetFormColor()
        {
            // Each container gets the dark background (22,22,22) and white text.
            this.GetControl(this.tabMain, Color.FromArgb(22, 22, 22), Color.FromArgb(255, 255, 255));
            this.GetControl(this.tabDEdit, Color.FromArgb(22, 22, 22), Color.FromArgb(255, 255, 255));
            this.GetControl(this.pnSnap, Color.FromArgb(22, 22, 22), Color.FromArgb(255, 255, 255));
            // The chained assignment gives the form and every listed menu item, list and button
            // the same dark background.
            this.BackColor =
                lvDoc.BackColor = cbFileTypeFilter.BackColor =
                tsmnDeutsch.BackColor =
                tsmnRussian.BackColor =
                tsmnChinesePRC.BackColor =
                tsmnChineseTai.BackColor =
                tsmnJapanese.BackColor =
                tsmnSweden.BackColor =
                tsmnHelp.BackColor =
                tsmnEgnlish.BackColor =
                mnSetting.BackColor =
                mnLanguage.BackColor =
                tsmnAbout.BackColor =
                btProp.BackColor =
                btResolution.BackColor =
                Color.FromArgb(22, 22, 22);
            this.ForeColor =
                lvDoc.ForeColor =
                tsmnDeutsch.ForeColor =
                tsmnRussian.ForeColor =
                tsmnChinesePRC.ForeColor =
                tsmnChineseTai.ForeColor =
                tsmnJapanese.ForeColor =
                tsmnEgnlish.ForeColor =
                mnSetting.ForeColor =
                cbFileTypeFilter.ForeColor =
                mnLanguage.ForeColor =
                tsmnSweden.ForeColor =
                tsmnHelp.ForeColor =
                tsmnAbout.ForeColor =
                this.ForeColor =
                Color.FromArgb(255, 255, 255);
            // This panel is set last, so it keeps a lighter grey (42,42,42) instead of the shared
            // background.
            pnStdTool2.BackColor = Color.FromArgb(42, 42, 42);
        }

        private void RetSet()
        {
            string currentDir = Application.StartupPath;
            // File.Copy without overwrite throws if the target already exists, so the three
            // components are copied only when missing. A missing source in the reset folder also
            // throws.
            if (!File.Exists(currentDir + @"\RotateFilter.dll"))
            {
                File.Copy(currentDir + @"\reset\RotateFilter.dll", currentDir + @"\RotateFilter.dll");
            }
            if (!File.Exists(currentDir + @"\MJPGDec.ax"))
            {
                File.Copy(currentDir + @"\reset\MJPGDec.ax", currentDir + @"\MJPGDec.ax");
            }
            if (!File.Exists(currentDir + @"\MJPEGDecoder.dll"))
            {
                File.Copy(currentDir + @"\reset\MJPEGDecoder.dll", currentDir + @"\MJPEGDecoder.dll");
            }

            // Setting.ini and demarcate.dat are always overwritten, which discards the current
            // settings in favour of the reset copies.
            File.Copy(currentDir + @"\reset\Setting.ini", currentDir + @"\Setting.ini", true);
            File.Copy(currentDir + @"\reset\demarcate.dat", currentDir + @"\demarcate.dat", true);

            // The /s switch keeps regsvr32 silent. Process.Start does not wait, so the
            // registrations run alongside the rest of the program.
            Process.Start("regsvr32.exe", "/s \"" + Application.StartupPath + "\\RotateFilter.dll\"");
            Process.Start("regsvr32.exe", "/s \"" + Application.StartupPath + "\\MJPGDec.ax\"");
            Process.Start("regsvr32.exe", "/s \"" + Application.StartupPath + "\\MJPEGDecoder.dll\"");
        }
       
        public void WriteWifiToIni()
        {
            // Four device IDs write "false", four others write "true", and any other ID leaves the
            // setting untouched.
            switch (dev.dwVPidVid)
            {
                case 0x04F23002:
                case 0x04F24001:
                case 0x04F2A007:
                case 0x04F2A0EC:
                    oLang.WritePrivateProfileString("DefaultSetting", "boolWifi", "false", sw.SettingFilePath);
                    break;
                case 0x04F23008:
                case 0x04F2A00C:
                case 0x04F2A00D:
                case 0x04F2A00E:
                    oLang.WritePrivateProfileString("DefaultSetting", "boolWifi", "true", sw.SettingFilePath);
                    break;
                default:
                    break;
            }
        }

        private void tvFileRes_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            otv.EnumAllFile(e.Node);
        }

        private void tvFileRes_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Personal is the user's Documents folder.
            string userpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string mydir = userpath + @"/" + sw.AppMainTilte;
            TreeNode dr = e.Node;
            // Each tree node must carry its path in Tag; a node whose Tag is null throws here.
            DirectoryInfo d = new DirectoryInfo(dr.Tag.ToString());
            string path = dr.Tag.ToString();
            ComboBox cb = cbFileTypeFilter;
            // Matching is by exact string, so the folder under Documents named after the app title
            // and its subfolders only match when built with single '/' separators and the same case.
            // The root folder returns without changing the filter.
            if (path.ToString() == mydir)
            {
                return;
            }
            else if (path.ToString() == mydir + @"/picture")
            {
                // The subfolders picture, pdf, video and ocr select filter indexes 1 to 4. Any
                // other path leaves the filter as it is.
                cb.SelectedIndex = 1;
            }
            else if (path.ToString() == mydir + @"/pdf")
            {
                cb.SelectedIndex = 2;
            }
            else if (path.ToString() == mydir + @"/video")
            {
                cb.SelectedIndex = 3;
            }
            else if (path.ToString() == mydir + @"/ocr")
            {
                cb.SelectedIndex = 4;
            }
        }
        #endregion
    }
}
