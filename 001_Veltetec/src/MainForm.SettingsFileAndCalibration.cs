/*
 * Pushes camera video properties through oDshow to the device and to paired trackbar and text box
 * controls, saves and restores them as INI entries through oLang, and runs the calibration-marker
 * grid on frf. OnSetAllPropWifiCurVal fills oDshow's shared Proc and Cam records from the device;
 * WriteCurrentSetting2Ini and WriteUserVideoSetting write those records and control values into
 * the "SaveSetting" and "UserSetting0" sections of sw.SettingFilePath, and ReadUserVideoSetting
 * loads "UserSetting0" back. KoPaEyesee picks which key names hold the exposure and backlight
 * values. MesureSetting attaches the grid handlers, loads rows from the first KoWindows control
 * and flags the active marker; Idflag and SetMesureSize are the state those handlers share.
 */
using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices.ComTypes;

using Microsoft.Win32;
using Veltetec.oComponent;
using SWF = System.Windows.Forms;
using System.Resources;
using Veltetec.oComponent2;
using Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using _FileInfo = System.IO.FileInfo;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using System.Data.OleDb;//导入原因：m_OleDBConnecton = new OleDbConnection，OleDbConnection报错
namespace Veltetec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Most properties follow the same three steps. Get fills the shared record with the
        /// device's Min, Max and CurVal. Set writes CurVal back. SetProp2Ctl binds the range and
        /// value to the trackbar and text box. Flag 2 is passed for brightness, saturation,
        /// contrast, backlight, gain and focus. Elsewhere in this code, 2 is the flag value that
        /// leaves the auto check boxes unchecked.
        /// </summary>
        void OnSetAllPropWifiCurVal()
        {
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, ref oDshow.Proc.Brightness);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.CurVal,
                  2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal,
                2, tbBrightness.Handle, txtBrightnessControl.Handle, (IntPtr)0); //修改接口


            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, ref oDshow.Proc.Saturation);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.CurVal,
                  2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal,
                 2, tbSaturation.Handle, txtSaturationControl.Handle, (IntPtr)0); //修改接口

            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, ref oDshow.Proc.Contrast);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.CurVal,
                 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal,
                 2, tbContrast.Handle, txtContrastControl.Handle, (IntPtr)0); //修改接口

            // White balance is read but not written back to the device here. Its flag is forced to
            // 1 before the controls are bound, so the record ends with flag 1 whatever the device
            // reported.
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, ref oDshow.Proc.Whiteblance);
            oDshow.Proc.Whiteblance.CurFlags = 1;
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal,                  
                 oDshow.Proc.Whiteblance.CurFlags
                , tbWB.Handle, txtWBControl.Handle, ckWB.Handle); //修改接口3 (TrackBar sender,  TextBox txt, CheckBox check
            // CurFlags was set to 1 just above, so this line checks ckWB.
            ckWB.Checked = oDshow.Proc.Whiteblance.CurFlags == 1;

            //NVP1004预设
            // HD画质设定---曝光值 start
            oDshow.oDshow_GetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, ref oDshow.Cam.Exposure);
            // The chained assignment runs right to left. The record, the text box and the trackbar
            // all receive the fixed range 40 to 2500, replacing the range the device reported.
            // Exposure is not sent to the device in this method.
            tbExp.Minimum = txtExpControl.Min = oDshow.Cam.Exposure.Min = 40;
            tbExp.Maximum = txtExpControl.Max = oDshow.Cam.Exposure.Max = 2500;


            // Exposure is bound with flag 1, the value that checks ckExp below, unlike the flag 2
            // used for the plain properties.
            oDshow.Cam.Exposure.CurFlags = 1;

            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal,
                 oDshow.Cam.Exposure.CurFlags,
                 tbExp.Handle, txtExpControl.Handle, ckExp.Handle); //修改接口3
            ckExp.Checked = oDshow.Cam.Exposure.CurFlags == 1;
            //HD画质设定---曝光值 end
            //NVP1004预设---倍频 Start

            //PowerLine start
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, ref oDshow.Proc.PowerLine);
            // PowerLine is written back with the flags the device reported, not a fixed flag. It
            // has no trackbar; it drives the cbPowerline combo box instead.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.CurVal,
                 oDshow.Proc.PowerLine.CurFlags);
            // Only CurVal 1 selects the first entry. Any other value selects the second, so a
            // device value of 2 and a value of 0 both give index 1.
            cbPowerline.SelectedIndex = oDshow.Proc.PowerLine.CurVal == 1 ? 0 : 1;
            //NVP1004预设---倍频 End

            //NVP1004新增--背光補償 start
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, ref oDshow.Proc.BacklightCompensation);
            // Backlight compensation and gain are written back with the device's own flags. They
            // are then shown with flag 2, like brightness.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal,
                 oDshow.Proc.BacklightCompensation.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max, oDshow.Proc.BacklightCompensation.CurVal,
                 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, (IntPtr)0); //修改接口
            //NVP1004新增--背光補償 end

            //NVP1004新增--增益 start
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, ref oDshow.Proc.Gain);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal,
                 oDshow.Proc.Gain.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, 
                2, tbGain.Handle, txtGainControl.Handle, (IntPtr)0); //修改接口
            //NVP1004新增--增益 end
            // NVP1004预设---Focus start
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal,
                2);
            // The focus record is not read from the device first. Both calls use whatever
            // Cam.Focus already holds, such as values loaded by ReadUserVideoSetting. The value is
            // sent through PropIndex.Colorenable, the same index ReadUserVideoSetting uses for
            // focus.
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal,
                2, tbFocus.Handle, txtFocusControl.Handle, (IntPtr)0); //修改接口3
        } 

        /// <summary>
        /// Picks LedValue and DspSettingMode by comparing dev.dwVPidVid with one constant. A match
        /// gives LedValue 6 and mode 0; any other value gives LedValue 1 and mode 1.
        /// WriteUserVideoSetting saves DspSettingMode, and ReadUserVideoSetting later passes it to
        /// UvcEx29.Ex29_SetSensorSetting.
        /// </summary>
        void InitUvcEx29()
        {
            if (dev.dwVPidVid == 0x4f2a0ec)
            {
                dev.LedValue = 6; //set 2480 demo值
                dev.DspSettingMode = 0;

            }
            else
            {
                dev.LedValue = 1; //set 2480 demo值
                dev.DspSettingMode = 1;
            }
        }
        /// <summary>
        /// Writes the first four entries of doc.FileDirs under the section named by
        /// sw.AppMainTilte. doc.FileDirs needs at least four elements, or indexing throws. "{0:d}"
        /// formats the loop counter as a plain decimal, so x = 2 gives the key "FolderPath2".
        /// </summary>
        void WriteSaveFilePath2Ini()
        {
            for (int x = 0; x < 4; x++)
            {
                oLang.WritePrivateProfileString(sw.AppMainTilte, string.Format("FolderPath{0:d}", x), doc.FileDirs[x], sw.SettingFilePath);
            }
        }

        /// <summary>
        /// Saves the full picture setup into the "SaveSetting" section. Brightness, contrast,
        /// saturation, backlight, gain, the colour curve and the text curve take their current
        /// value from the trackbars. Every other value comes from the oDshow records as they were
        /// last filled. The order of writes does not matter, since each key is written on its own.
        /// </summary>
        void WriteCurrentSetting2Ini()
        {
            oLang.WritePrivateProfileString("SaveSetting", "BrightnessMin", oDshow.Proc.Brightness.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "BrightnessMax", oDshow.Proc.Brightness.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "BrightnessValue", tbBrightness.Value.ToString(), sw.SettingFilePath);
            // The auto flag for brightness, contrast and saturation is written as the literal "2",
            // not taken from the record. A later read of these keys always sees 2.
            oLang.WritePrivateProfileString("SaveSetting", "AutoBrightness", "2", sw.SettingFilePath);

            oLang.WritePrivateProfileString("SaveSetting", "ContrastMin", oDshow.Proc.Contrast.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ContrastMax", oDshow.Proc.Contrast.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ContrastValue", tbContrast.Value.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoContrast", "2", sw.SettingFilePath);

            oLang.WritePrivateProfileString("SaveSetting", "SaturationMin", oDshow.Proc.Saturation.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "SaturationMax", oDshow.Proc.Saturation.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "SaturationValue", tbSaturation.Value.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoSaturation", "2", sw.SettingFilePath);

            oLang.WritePrivateProfileString("SaveSetting", "WhiteBlanceMin", oDshow.Proc.Whiteblance.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "WhiteBlanceMax", oDshow.Proc.Whiteblance.Max.ToString(), sw.SettingFilePath);
            // The white balance value comes from the record, not from tbWB. It reflects what the
            // record held after the last Get or restore, not a trackbar move the record has not
            // yet seen.
            oLang.WritePrivateProfileString("SaveSetting", "WhiteBlanceValue", oDshow.Proc.Whiteblance.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoWhiteBlance", oDshow.Proc.Whiteblance.CurFlags.ToString(), sw.SettingFilePath);

            //NVP1004新增--背光補償
            if (KoPaEyesee)
            {
                // Backlight keys are named by mode. With KoPaEyesee true they are unsuffixed, for
                // example "BacklightCompensationValue". Otherwise they end in 2, for example
                // "BacklightCompensationValue2". The two modes therefore keep separate saved
                // values in one file.
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationMin", oDshow.Proc.BacklightCompensation.Min.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationMax", oDshow.Proc.BacklightCompensation.Max.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationValue", tbBacklightComp.Value.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "AutoBacklightCompensation", oDshow.Proc.BacklightCompensation.CurFlags.ToString(), sw.SettingFilePath);
            }
            else
            {
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationMin2", oDshow.Proc.BacklightCompensation.Min.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationMax2", oDshow.Proc.BacklightCompensation.Max.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "BacklightCompensationValue2", tbBacklightComp.Value.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "AutoBacklightCompensation2", oDshow.Proc.BacklightCompensation.CurFlags.ToString(), sw.SettingFilePath);
            }
            //NVP1004新增--增益
            oLang.WritePrivateProfileString("SaveSetting", "GainMin", oDshow.Proc.Gain.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "GainMax", oDshow.Proc.Gain.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "GainValue", tbGain.Value.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoGain", oDshow.Proc.Gain.CurFlags.ToString(), sw.SettingFilePath);
            //NVP1004--倍频
            oLang.WritePrivateProfileString("SaveSetting", "PowerLineMin", oDshow.Proc.PowerLine.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "PowerLineMax", oDshow.Proc.PowerLine.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "PowerLineValue", oDshow.Proc.PowerLine.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoPowerline", oDshow.Proc.PowerLine.CurFlags.ToString(), sw.SettingFilePath);
            //NVP1004预设---放大縮小
            oLang.WritePrivateProfileString("SaveSetting", "ZoomMin", oDshow.Cam.Zoom.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ZoomMax", oDshow.Cam.Zoom.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ZoomValue", oDshow.Cam.Zoom.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "AutoZoom", oDshow.Cam.Zoom.CurFlags.ToString(), sw.SettingFilePath);

            //NVP1004预设---曝光值
            if (KoPaEyesee)
            {
                // The exposure pairing is the reverse of backlight: KoPaEyesee true writes the
                // keys ending in 2, and false writes the unsuffixed ones. ReadUserVideoSetting
                // uses the same pairing for its exposure keys.
                oLang.WritePrivateProfileString("SaveSetting", "ExposureMin2", oDshow.Cam.Exposure.Min.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "ExposureMax2", oDshow.Cam.Exposure.Max.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "ExposureValue2", oDshow.Cam.Exposure.CurVal.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "AutoExposure2", oDshow.Cam.Exposure.CurFlags.ToString(), sw.SettingFilePath);
            }
            else
            {
                oLang.WritePrivateProfileString("SaveSetting", "ExposureMin", oDshow.Cam.Exposure.Min.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "ExposureMax", oDshow.Cam.Exposure.Max.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "ExposureValue", oDshow.Cam.Exposure.CurVal.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("SaveSetting", "AutoExposure", oDshow.Cam.Exposure.CurFlags.ToString(), sw.SettingFilePath);
            }
            //NVP1004预设---Focus start
            oLang.WritePrivateProfileString("SaveSetting", "FocusMin", oDshow.Cam.Focus.Min.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "FocusMax", oDshow.Cam.Focus.Max.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "FocusValue", oDshow.Cam.Focus.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ContinueFocus", oDshow.Cam.Focus.CurFlags.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "ColorCurves", tbColorCurves.Value.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("SaveSetting", "TextCurves", tbTextAdd.Value.ToString(), sw.SettingFilePath);
        }
        /// <summary>
        /// Saves the user's setup to "UserSetting0": sensor mode, focus, exposure, white balance,
        /// then brightness, contrast and saturation. ReadUserVideoSetting reads back exactly these
        /// keys, with exposure key names chosen by KoPaEyesee in both methods.
        /// </summary>
        void WriteUserVideoSetting()
        {
            oLang.WritePrivateProfileString("UserSetting0", "DspSettingMode", dev.DspSettingMode.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("UserSetting0", "ContinueFocus", oDshow.Cam.Focus.CurFlags.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("UserSetting0", "FocusValue", oDshow.Cam.Focus.CurVal.ToString(), sw.SettingFilePath);
            // The KoPaEyesee branch must match the one in ReadUserVideoSetting. Writing under one
            // mode and reading under the other would read the other mode's keys.
            if (KoPaEyesee)
            {
                oLang.WritePrivateProfileString("UserSetting0", "AutoExposure2", oDshow.Cam.Exposure.CurFlags.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("UserSetting0", "ExposureValue2", oDshow.Cam.Exposure.CurVal.ToString(), sw.SettingFilePath);
            }
            else
            {
                oLang.WritePrivateProfileString("UserSetting0", "AutoExposure", oDshow.Cam.Exposure.CurFlags.ToString(), sw.SettingFilePath);
                oLang.WritePrivateProfileString("UserSetting0", "ExposureValue", oDshow.Cam.Exposure.CurVal.ToString(), sw.SettingFilePath);
            }
            oLang.WritePrivateProfileString("UserSetting0", "AutoWhiteBlance", oDshow.Proc.Whiteblance.CurFlags.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("UserSetting0", "WhiteBlanceValue", oDshow.Proc.Whiteblance.CurVal.ToString(), sw.SettingFilePath);
            // These three properties are refreshed from the device before being written. The saved
            // values are therefore what the device currently holds, even if the trackbars
            // disagree. The Get calls must stay ahead of the writes below.
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, ref oDshow.Proc.Brightness);
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, ref oDshow.Proc.Saturation);
            oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, ref oDshow.Proc.Contrast);
            oLang.WritePrivateProfileString("UserSetting0", "BrightnessValue", oDshow.Proc.Brightness.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("UserSetting0", "ContrastValue", oDshow.Proc.Contrast.CurVal.ToString(), sw.SettingFilePath);
            oLang.WritePrivateProfileString("UserSetting0", "SaturationValue", oDshow.Proc.Saturation.CurVal.ToString(), sw.SettingFilePath);
        }
        /// <summary>
        /// Restores "UserSetting0" in a fixed order: sensor mode, focus, exposure, white balance,
        /// brightness, contrast, saturation. Convert.ToInt32 throws FormatException on text that is
        /// not an integer. A bad entry therefore stops the restore there, with the earlier
        /// properties already applied to the device.
        /// </summary>
        void ReadUserVideoSetting()
        {
            dev.DspSettingMode = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "DspSettingMode", sw.SettingFilePath));
            // The sensor mode is applied as soon as it is read, before any other property is set.
            UvcEx29.Ex29_SetSensorSetting(dev.DspSettingMode);
            oDshow.Cam.Focus.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "ContinueFocus", sw.SettingFilePath));
            oDshow.Cam.Focus.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "FocusValue", sw.SettingFilePath));
            // The focus flag and value come from the file. Min and Max come from the record as it
            // stands, so the trackbar range is whatever was last loaded into Cam.Focus.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags,
                tbFocus.Handle, txtFocusControl.Handle, (IntPtr)0);
            if (KoPaEyesee)
            {
                // The exposure flag and value are restored only into the record and ckExp. No
                // SetVideoProp call follows for exposure in this method.
                oDshow.Cam.Exposure.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "AutoExposure2", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "ExposureValue2", sw.SettingFilePath));
            }
            else
            {
                oDshow.Cam.Exposure.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "AutoExposure", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "ExposureValue", sw.SettingFilePath));
            }
            // Only flag 2 unchecks the box; any other value checks it. For example, a saved "1"
            // gives a checked ckExp, and a saved "2" an unchecked one.
            ckExp.Checked = oDshow.Cam.Exposure.CurFlags == 2 ? false : true;
            oDshow.Proc.Whiteblance.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "AutoWhiteBlance", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "WhiteBlanceValue", sw.SettingFilePath));
            ckWB.Checked = oDshow.Proc.Whiteblance.CurFlags == 2 ? false : true;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, oDshow.Proc.Whiteblance.CurVal, oDshow.Proc.Whiteblance.CurFlags);
            // No check box handle is passed here, unlike in OnSetAllPropWifiCurVal. ckWB is set
            // directly two lines above instead.
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal, oDshow.Proc.Whiteblance.CurFlags,
                tbWB.Handle, txtWBControl.Handle, (IntPtr)0); //修改接口            
            // Only CurVal is restored for brightness, contrast and saturation. The flags, Min and
            // Max sent with it are whatever the records last held, such as those filled by the Get
            // calls in WriteUserVideoSetting or OnSetAllPropWifiCurVal.
            oDshow.Proc.Brightness.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "BrightnessValue", sw.SettingFilePath));
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.CurVal,
                oDshow.Proc.Brightness.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal, oDshow.Proc.Brightness.CurFlags,
               tbBrightness.Handle, txtBrightnessControl.Handle, (IntPtr)0); //修改接口
            oDshow.Proc.Contrast.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "ContrastValue", sw.SettingFilePath));
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.CurVal, oDshow.Proc.Contrast.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal, oDshow.Proc.Contrast.CurFlags,
                tbContrast.Handle, txtContrastControl.Handle, (IntPtr)0); //修改接口
            oDshow.Proc.Saturation.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("UserSetting0", "SaturationValue", sw.SettingFilePath));
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.CurVal, oDshow.Proc.Saturation.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal, oDshow.Proc.Saturation.CurFlags,
                tbSaturation.Handle, txtSaturationControl.Handle, (IntPtr)0); //修改接口
        }
        #region 画质预设
        /// <summary>
        /// Prepares the calibration page. It checks the unit button for SetMesureSize, names the
        /// grid columns from the language file, attaches every handler, fills the grid from the
        /// first window's marker list and flags the active marker. The handlers are attached with
        /// +=, so each call adds them again.
        /// </summary>
        public void MesureSetting()
        {
            //DEMARCATE start
            switch (SetMesureSize)
            {
                // Unit codes map to buttons as 3, 0, 1 and 2 for buttons 1 to 4. A value outside 0
                // to 3 checks no button.
                case 3:
                    frf.rdSetMesureSize1.Checked = true;
                    break;
                case 0:
                    frf.rdSetMesureSize2.Checked = true;
                    break;
                case 1:
                    frf.rdSetMesureSize3.Checked = true;
                    break;
                case 2:
                    frf.rdSetMesureSize4.Checked = true;
                    break;
            }

            bMesureFlag = true;
            //DEMARCATE end
            frf.DemarcateGridView.Columns[1].HeaderCell.Value = oLang.oReadLangFromIni("CalcEntity", "Text_CustomName1");
            frf.DemarcateGridView.Columns[2].HeaderCell.Value = oLang.oReadLangFromIni("CalcEntity", "Text_CustomName2");
            frf.DemarcateGridView.Columns[3].HeaderCell.Value = oLang.oReadLangFromIni("CalcEntity", "Text_CustomName3");
            frf.btnSetDemarcate.Click += new System.EventHandler(this.btnSetDemarcate_Click);
            frf.btnRmoveDemarcate.Click += new System.EventHandler(this.btnRmoveDemarcate_Click);
            frf.btopenword.Click += new System.EventHandler(this.btopenword_Click);
            frf.btOpenExcel.Click += new System.EventHandler(this.btOpenExcel_Click);
            frf.DemarcateGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DemarcateGridView_CellFormatting);
            frf.DemarcateGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DemarcateGridView_CellEndEdit);
            
            // The same key filter serves the grid's length editor. Where it is attached,
            // EditingControlShowing limits it to column 2.
            frf.DemarcateGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DemarcateGridView_EditingControlShowing);
            frf.btnSetDemarcate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSetDemarcate_KeyPress);
            // The buttons are checked above before these handlers are attached. The initial
            // selection therefore does not run OnrdSetMesureSizeChanged.
            frf.rdSetMesureSize1.CheckedChanged += new EventHandler(this.OnrdSetMesureSizeChanged);
            frf.rdSetMesureSize2.CheckedChanged += new EventHandler(this.OnrdSetMesureSizeChanged);
            frf.rdSetMesureSize3.CheckedChanged += new EventHandler(this.OnrdSetMesureSizeChanged);
            frf.rdSetMesureSize4.CheckedChanged += new EventHandler(this.OnrdSetMesureSizeChanged);
            //为了重启时的数据可以写入c#
            #region
            string URL = wnds.KoWindows[0].KoGetDemarcate();
            // The list holds lines separated by '\n'. The first line starts with the integer tag
            // id of the active marker, followed by a number; int.Parse or float.Parse throws if
            // either is malformed. Each further line needs at least six comma fields. Fields 0, 1,
            // 2 and 5 fill grid columns 0 to 3. The loop stops before the last segment. For
            // example, "5,1\n5,2,10,a,b,Name\n" splits into three parts, and only the middle one
            // becomes a row.
            if (URL != "")
            {
                string[] Urls = URL.Split('\n');
                string[] strSize = Urls[0].Split(',');
                int tid = int.Parse(strSize[0]);
                float ttid = float.Parse(strSize[1]);
                for (int i = 1; i < Urls.Length - 1; i++)
                {
                    string tmpURL = Urls[i];
                    string[] Str = tmpURL.Split(',');
                    string tagId = Str[0];
                    string tipID = Str[1];
                    string tagValue = Str[2];
                    string tempLen = Str[3];
                    string MesureS = Str[4];
                    string tagName = Str[5];
                    frf.DemarcateGridView.Rows.Add(tagId, tipID, tagValue, tagName);
                }
            }
            #endregion
            // Runs after the rows are added so the flag can land on one of them.
            StartSetHeaderFlag();
        }
        #endregion

        #region //Add For report
        /// <summary>
        /// Adds the selected row's marker to every drawing control without making it active. The
        /// length cell is parsed as an int, so "2.5" fails and shows message 30, while
        /// btnSetDemarcate_Click accepts it. A selected row with no tag id shows message 26, and an
        /// empty selection does nothing.
        /// </summary>
        void btnAddDemarcate_Click(object sender, EventArgs e)
        {
            if (frf.DemarcateGridView.SelectedRows.Count != 0)
            {
                if (frf.DemarcateGridView.SelectedRows[0].Cells[0].Value != null)
                {
                    int _tagId, _tipId, _MesureSize;
                    if (int.TryParse(frf.DemarcateGridView.SelectedRows[0].Cells[2].Value.ToString(), out _MesureSize))
                    {
                       _tagId= Idflag = int.Parse(frf.DemarcateGridView.SelectedRows[0].Cells[0].Value.ToString());
                       _tipId = int.Parse(frf.DemarcateGridView.SelectedRows[0].Cells[1].Value.ToString());
                        String str_TagName = frf.DemarcateGridView.SelectedRows[0].Cells[3].Value.ToString();
                        foreach (AxKoDrawLib.AxKoDraw kw in this.wnds.KoWindows)
                        {
                            kw.KoAddDemarcate(_tagId, _tipId, (float)_MesureSize, 3, SetMesureSize, str_TagName); 
                        }
                    }
                    else
                    {
                        MsgFromIni2(30);//定标尺值输入不正确
                        return;
                    }
                }
                else
                {
                    MsgFromIni2(26);//定标器已存在
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds the selected row's marker to every drawing control and makes it the active marker.
        /// The length is parsed as a float in the current culture, the same separator
        /// btnSetDemarcate_KeyPress lets through. Message 36 covers an empty or non-numeric length,
        /// 26 a row with no tag id, and 38 an empty selection.
        /// </summary>
        void btnSetDemarcate_Click(object sender, EventArgs e)
        {
            if (frf.DemarcateGridView.SelectedRows.Count != 0)
            {
                if (frf.DemarcateGridView.SelectedRows[0].Cells[0].Value != null)
                {
                    int _tagId, _tipId;
                    float _MesureSize;
                    if (float.TryParse(frf.DemarcateGridView.SelectedRows[0].Cells[2].Value.ToString(), out _MesureSize))
                    {
                        // Idflag is updated before the loop so each control's KoSetDemarcate
                        // receives the new id. SetMesureFlag then moves the check mark to this
                        // row.
                        _tagId = Idflag = int.Parse(frf.DemarcateGridView.SelectedRows[0].Cells[0].Value.ToString());
                        _tipId = int.Parse(frf.DemarcateGridView.SelectedRows[0].Cells[1].Value.ToString());
                        String str_TagName = frf.DemarcateGridView.SelectedRows[0].Cells[3].Value.ToString();
                        foreach (AxKoDrawLib.AxKoDraw kw in this.wnds.KoWindows)
                        {
                            kw.KoAddDemarcate(_tagId, _tipId, _MesureSize,3, SetMesureSize, str_TagName);//[_2016-6-30]自动定标
                            kw.KoSetDemarcate(Idflag);
                        }
                        SetMesureFlag();
                    }
                    else
                    {
                        MsgFromIni2(36);//按下设定功能时，尺寸值栏位输入不正确
                        return;
                    }
                }
                else
                {
                    MsgFromIni2(26);//定标器已存在
                    return;
                }
            }
            else
            {
                MsgFromIni2(38);//请选择测量尺值
                return;
            }
        }

        /// <summary>
        /// A row whose header carries the check mark set by SetMesureFlag is refused with message
        /// 37. Otherwise the marker is removed from every control before its row is deleted, so the
        /// grid and the controls keep the same set of markers.
        /// </summary>
        void btnRmoveDemarcate_Click(object sender, EventArgs e)
        {
            if (frf.DemarcateGridView.SelectedRows.Count != 0)
            {
                if (frf.DemarcateGridView.CurrentRow.HeaderCell.Value != null)
                {
                    MsgFromIni2(37);
                    return;
                }
                // int.Parse throws if column 0 of the selected row does not hold an integer, for
                // example on the empty new-row line.
                int _tagId = int.Parse(frf.DemarcateGridView.SelectedRows[0].Cells[0].Value.ToString());
                foreach (AxKoDrawLib.AxKoDraw kw in this.wnds.KoWindows)
                {
                    kw.KoRemoveDemarcate(_tagId);
                }
                frf.DemarcateGridView.Rows.RemoveAt(frf.DemarcateGridView.SelectedRows[0].Index);
            }
            else
            {
                MsgFromIni2(26);//请选择测量尺值
            }
        }

        /// <summary>
        /// Flags the row of the active marker, whose tag id heads the list the control returns.
        /// </summary>
        void StartSetHeaderFlag()
        {
            int tid;
            // Uses only the first comma field of the first line. If it is not an integer, as with
            // an empty list where "" is the whole result, Idflag keeps its previous value and the
            // existing flag is simply redrawn.
            if (int.TryParse(wnds.KoWindows[0].KoGetDemarcate().Split('\n')[0].Split(',')[0], out tid))
            {
                Idflag = tid;
            }
            SetMesureFlag();
        }

        /// <summary>
        /// Moves the flag to the row of marker Idflag; btnRmoveDemarcate_Click refuses flagged rows.
        /// </summary>
        void SetMesureFlag()
        {
            foreach (DataGridViewRow row in frf.DemarcateGridView.Rows)
            {
                // Ids are compared as text. Idflag 5 matches a cell holding "5" but not "05". Rows
                // whose id cell is null, such as the new-row line, never get the mark.
                row.HeaderCell.Value = row.Cells[0].Value != null && row.Cells[0].Value.ToString() == Idflag.ToString() ? "√" : null;
            }
        }

        /// <summary>
        /// The row of the active marker is drawn in red.
        /// </summary>
        void DemarcateGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells raise this event with RowIndex -1. The check keeps them from indexing
            // Rows.
            if (e.RowIndex >= 0 && frf.DemarcateGridView.Rows[e.RowIndex].HeaderCell.Value != null)
            {
                e.CellStyle.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// The real length must be a positive number; the name may hold no comma or line break,
        /// which separate the fields of the control's marker list.
        /// </summary>
        void DemarcateGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = frf.DemarcateGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string text = cell.Value == null ? "" : cell.Value.ToString();
            float size;
            // An empty length is left as is. A non-numeric or non-positive entry, such as "abc" or
            // "-1", is cleared and reported with message 36. btnSetDemarcate_Click still refuses a
            // cleared cell, since "" does not parse.
            if (e.ColumnIndex == 2 && text != "" && !(float.TryParse(text, out size) && size > 0))
            {
                cell.Value = "";
                MsgFromIni2(36);
            }
            else if (e.ColumnIndex == 3)
            {
                // For example, the name "left,top" is stored as "left top", so each marker keeps
                // exactly six fields per line.
                cell.Value = text.Replace(",", " ").Replace("\r", " ").Replace("\n", " ");
            }
        }

        /// <summary>
        /// While the real length is edited, its text box takes only a number.
        /// </summary>
        void DemarcateGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells. The filter is removed first so it
            // does not stay on after moving to another column, and repeated edits do not stack
            // copies. Removing a handler that is not attached has no effect.
            e.Control.KeyPress -= this.btnSetDemarcate_KeyPress;
            if (frf.DemarcateGridView.CurrentCell.ColumnIndex == 2)
            {
                e.Control.KeyPress += this.btnSetDemarcate_KeyPress;
            }
        }

        /// <summary>
        /// Key filter of the size entered for the marker: digits, one decimal point and editing keys.
        /// </summary>
        void btnSetDemarcate_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The separator comes from the current culture, the same culture float.TryParse uses
            // in btnSetDemarcate_Click, so an accepted key sequence also parses.
            string dot = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Setting Handled to true drops the key. Control keys such as Backspace and all digits
            // pass. The separator passes only when the text box holds none yet: with "." as
            // separator, "12" accepts it, and "12.5" refuses a second one.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(dot.IndexOf(e.KeyChar) >= 0 && tb != null && !tb.Text.Contains(dot));
        }

        /// <summary>
        /// The unit of new markers follows the checked button: µm 3, mm 0, cm 1, inch 2, the
        /// mapping MesureSetting reads back.
        /// </summary>
        void OnrdSetMesureSizeChanged(object sender, EventArgs e)
        {
            // Both the button losing its check and the one gaining it raise CheckedChanged.
            // Returning on the unchecked one leaves SetMesureSize to be set once, by the newly
            // checked button.
            if (!((RadioButton)sender).Checked) return;
            if (sender == frf.rdSetMesureSize1) SetMesureSize = 3;
            else if (sender == frf.rdSetMesureSize2) SetMesureSize = 0;
            else if (sender == frf.rdSetMesureSize3) SetMesureSize = 1;
            else if (sender == frf.rdSetMesureSize4) SetMesureSize = 2;
        }
    }
}
