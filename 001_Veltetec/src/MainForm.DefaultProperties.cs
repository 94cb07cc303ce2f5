/*
 * Loads camera image-property ranges, factory defaults and last saved values from an INI file into
 * the shared oDshow.Proc and oDshow.Cam records. It then pushes either the saved set or the
 * default set to the capture device and mirrors it into the form's trackbars, text boxes,
 * checkboxes and combo box. GetDefaultProp only reads the file and fills fields, setting a few
 * control ranges and values on the way. OnSetAllProp2Default reads those fields back and calls
 * oDshow_SetVideoProp for the device and oDshow_SetProp2Ctl for the controls, so GetDefaultProp
 * has to run first. The flags KoPaEyesee, WIFICam and dev.bExExpSupported, and the value of
 * dev.dwVPidVid, pick different INI keys, ranges and steps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;

using Veltetec.oComponent;
using Veltetec.oComponent2;

namespace Veltetec
{
	public partial class MainForm : System.Windows.Forms.Form
    {
        #region System Function

        /// <summary>
        /// Most properties take six INI values: Min, Max, DefaultVal and DefaultFlags from the
        /// DefaultSetting section, and CurVal and CurFlags from SaveSetting, all in
        /// sw.SettingFilePath. Every read goes through Convert.ToInt32(string), which turns a null
        /// string into 0 and throws FormatException for text that is not an integer. One malformed
        /// entry therefore stops the method partway, with the earlier properties already filled and
        /// the later ones untouched.
        /// </summary>
        private void GetDefaultProp()
        {
            //Brightness
            oDshow.Proc.Brightness.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BrightnessMin", sw.SettingFilePath));
            oDshow.Proc.Brightness.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BrightnessMax", sw.SettingFilePath));
            oDshow.Proc.Brightness.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BrightnessValue", sw.SettingFilePath));
            oDshow.Proc.Brightness.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoBrightness", sw.SettingFilePath));
            oDshow.Proc.Brightness.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "BrightnessValue", sw.SettingFilePath));
            oDshow.Proc.Brightness.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoBrightness", sw.SettingFilePath));

            //Contrast
            oDshow.Proc.Contrast.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ContrastMin", sw.SettingFilePath));
            oDshow.Proc.Contrast.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ContrastMax", sw.SettingFilePath));
            oDshow.Proc.Contrast.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ContrastValue", sw.SettingFilePath));
            oDshow.Proc.Contrast.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoContrast", sw.SettingFilePath));
            oDshow.Proc.Contrast.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "ContrastValue", sw.SettingFilePath));
            oDshow.Proc.Contrast.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoContrast", sw.SettingFilePath));

            //Saturation
            oDshow.Proc.Saturation.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "SaturationMin", sw.SettingFilePath));
            oDshow.Proc.Saturation.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "SaturationMax", sw.SettingFilePath));
            oDshow.Proc.Saturation.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "SaturationValue", sw.SettingFilePath));
            oDshow.Proc.Saturation.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoSaturation", sw.SettingFilePath));
            oDshow.Proc.Saturation.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "SaturationValue", sw.SettingFilePath));
            oDshow.Proc.Saturation.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoSaturation", sw.SettingFilePath));

            //WhiteBalance
            oDshow.Proc.Whiteblance.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "WhiteBlanceMin", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "WhiteBlanceMax", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "WhiteBlanceValue", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoWhiteBlance", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "WhiteBlanceValue", sw.SettingFilePath));
            oDshow.Proc.Whiteblance.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoWhiteBlance", sw.SettingFilePath));

            // For the device whose dwVPidVid equals 0x04F23008, the saved AutoWhiteBlance entry is
            // overwritten with "2" in the file itself, so the change outlasts this run. CurFlags
            // is then read back from the file rather than assigned in code. OnSetAllProp2Default
            // also leaves ckWB alone for this id on the saved path, and on the default path copies
            // these current flags into DefaultFlags.
            if (dev.dwVPidVid == 0x04F23008)
            {
                oLang.WritePrivateProfileString("SaveSetting", "AutoWhiteBlance", "2", sw.SettingFilePath);
                oDshow.Proc.Whiteblance.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoWhiteBlance", sw.SettingFilePath));
            }
            // KoPaEyesee selects the unsuffixed backlight keys, and otherwise the keys ending in
            // "2" are used, so the file holds two separate backlight profiles. The same flag
            // switches the exposure and LED keys below, but for exposure it is KoPaEyesee that
            // reads the "2" keys.
            if (KoPaEyesee == true)
            {
                //Backlight Compensation
                oDshow.Proc.BacklightCompensation.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationMin", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationMax", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationValue", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoBacklightCompensation", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "BacklightCompensationValue", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoBacklightCompensation", sw.SettingFilePath));
            }
            else
            {
                //Backlight Compensation
                oDshow.Proc.BacklightCompensation.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationMin2", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationMax2", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationValue2", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoBacklightCompensation2", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "BacklightCompensationValue2", sw.SettingFilePath));
                oDshow.Proc.BacklightCompensation.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoBacklightCompensation2", sw.SettingFilePath));
            }

            // The chained assignments give the trackbar and its text control the same bounds.
            // Maximum is set before Minimum, and a TrackBar lowers its Minimum when given a
            // smaller Maximum. A range moving wholly downward, say from 0..10 to -5..-1, passes
            // through -1..-1 and ends at -5..-1 without an exception.
            txtBacklightCompControl.Max = tbBacklightComp.Maximum =  oDshow.Proc.BacklightCompensation.Max;
            txtBacklightCompControl.Min = tbBacklightComp.Minimum =  oDshow.Proc.BacklightCompensation.Min;
            //Gain
            oDshow.Proc.Gain.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "GainMin", sw.SettingFilePath));
            oDshow.Proc.Gain.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "GainMax", sw.SettingFilePath));
            oDshow.Proc.Gain.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "GainValue", sw.SettingFilePath));
            oDshow.Proc.Gain.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoGain", sw.SettingFilePath));
            oDshow.Proc.Gain.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "GainValue", sw.SettingFilePath));
            oDshow.Proc.Gain.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoGain", sw.SettingFilePath));

            //Power line
            oDshow.Proc.PowerLine.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "PowerLineMin", sw.SettingFilePath));
            oDshow.Proc.PowerLine.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "PowerLineMax", sw.SettingFilePath));
            oDshow.Proc.PowerLine.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "PowerLineValue", sw.SettingFilePath));
            oDshow.Proc.PowerLine.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoPowerline", sw.SettingFilePath));
            oDshow.Proc.PowerLine.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "PowerLineValue", sw.SettingFilePath));
            oDshow.Proc.PowerLine.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoPowerline", sw.SettingFilePath));

            //Zoom
            oDshow.Cam.Zoom.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ZoomMin", sw.SettingFilePath));
            // Zoom gets only bounds and defaults here. No SaveSetting entries are read for it, so
            // oDshow.Cam.Zoom.CurVal and CurFlags are not assigned by this method.
            oDshow.Cam.Zoom.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ZoomMax", sw.SettingFilePath));
            oDshow.Cam.Zoom.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ZoomValue", sw.SettingFilePath));
            oDshow.Cam.Zoom.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoZoom", sw.SettingFilePath));

            //Exposure
            if (KoPaEyesee == true)
            {
                // In this branch the exposure record's bounds come from the "2" keys, while tbExp
                // gets a fixed range that does not depend on the values read.
                oDshow.Cam.Exposure.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureMin2", sw.SettingFilePath));
                oDshow.Cam.Exposure.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureMax2", sw.SettingFilePath));
                // Setting Maximum to -2 first pulls Minimum down to -2 if it was higher, and then
                // Minimum becomes -8. In the other branch this method does not touch tbExp's
                // range.
                tbExp.Maximum = -2;
                tbExp.Minimum = -8;
                oDshow.Cam.Exposure.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureValue2", sw.SettingFilePath));
                oDshow.Cam.Exposure.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoExposure2", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "ExposureValue2", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoExposure2", sw.SettingFilePath));
            }
            else
            {
                oDshow.Cam.Exposure.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureMin", sw.SettingFilePath));
                oDshow.Cam.Exposure.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureMax", sw.SettingFilePath));

                // When dev.bExExpSupported is true, the ExposureMin and ExposureMax just read from
                // the file are replaced by a fixed range starting at 0, chosen by dwVPidVid: 201
                // or 96 for the two listed ids, and 294 for any other. The default and saved
                // values read next are not clamped here, so a stored 250 on the 0..96 device
                // reaches CurVal unchanged.
                if (dev.bExExpSupported)
                {
                    if (dev.dwVPidVid == 0x04F24001)  //초파리 카메라 range
                    {
                        oDshow.Cam.Exposure.Min = 0;
                        oDshow.Cam.Exposure.Max = 201;
                    }
                    else if (dev.dwVPidVid == 0x04F2A003) //SCB3900D 카메라 range
                    {
                        oDshow.Cam.Exposure.Min = 0;
                        oDshow.Cam.Exposure.Max = 96;
                    }
                    else
                    {
                        oDshow.Cam.Exposure.Min = 0;
                        oDshow.Cam.Exposure.Max = 294;
                    }
                }
                oDshow.Cam.Exposure.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ExposureValue", sw.SettingFilePath));
                oDshow.Cam.Exposure.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoExposure", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "ExposureValue", sw.SettingFilePath));
                oDshow.Cam.Exposure.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "AutoExposure", sw.SettingFilePath));
            }
            //Focus
            oDshow.Cam.Focus.Min = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "FocusMin", sw.SettingFilePath));
            // Focus takes its flags from the ContinueFocus keys in both sections rather than from
            // an Auto-prefixed key like the other properties.
            oDshow.Cam.Focus.Max = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "FocusMax", sw.SettingFilePath));
            oDshow.Cam.Focus.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "FocusValue", sw.SettingFilePath));
            oDshow.Cam.Focus.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ContinueFocus", sw.SettingFilePath));

            oDshow.Cam.Focus.CurVal = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "FocusValue", sw.SettingFilePath));
            oDshow.Cam.Focus.CurFlags = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "ContinueFocus", sw.SettingFilePath));

            //Change Color
            tbColorCurves.Value = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "ColorCurves", sw.SettingFilePath));
            tbTextAdd.Value = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "TextCurves", sw.SettingFilePath));

            //SetLight
            if (KoPaEyesee == true)
            {
                // LedDef and LedCur are form fields, read from the unsuffixed LedValue keys when
                // KoPaEyesee is true and from the LedValue2 keys otherwise. On the default path
                // OnSetAllProp2Default ticks ckLedOn from LedDef.
                this.LedDef = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "LedValue", sw.SettingFilePath));
                this.LedCur = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "LedValue", sw.SettingFilePath));
            }
            else
            {
                this.LedDef = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "LedValue2", sw.SettingFilePath));
                this.LedCur = Convert.ToInt32(oLang.oReadStringFromIni("SaveSetting", "LedValue2", sw.SettingFilePath));
            }
        }

        /// <summary>
        /// bFinisedPreview chooses between two modes. When it is false, the saved CurVal and
        /// CurFlags values are applied. When it is true, DefaultVal and DefaultFlags are applied
        /// instead, after the defaults are reread for WIFICam. Most properties go to the device
        /// through oDshow_SetVideoProp and then to their trackbar and text box through
        /// oDshow_SetProp2Ctl. Only white balance and exposure also pass a checkbox handle; the
        /// others pass IntPtr.Zero.
        /// </summary>
        private void OnSetAllProp2Default()
        {
            if (bFinisedPreview == false)
            {
                // Saved path: these are the SaveSetting values GetDefaultProp loaded, and nothing
                // is reread from the file on this branch.
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.CurVal, oDshow.Proc.Brightness.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal, oDshow.Proc.Brightness.CurFlags, tbBrightness.Handle, txtBrightnessControl.Handle, IntPtr.Zero);

                //Contrast
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.CurVal, oDshow.Proc.Contrast.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal, oDshow.Proc.Contrast.CurFlags, tbContrast.Handle, txtContrastControl.Handle, IntPtr.Zero);

                //Saturation
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.CurVal, oDshow.Proc.Saturation.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal, oDshow.Proc.Saturation.CurFlags, tbSaturation.Handle, txtSaturationControl.Handle, IntPtr.Zero);
                //Powerline
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.CurVal, oDshow.Proc.PowerLine.CurFlags);
                // The power-line setting has a combo box instead of a trackbar. A value of 1
                // selects the first entry, and any other value, including 0, selects the second.
                if (oDshow.Proc.PowerLine.CurVal == 1)
                    cbPowerline.SelectedIndex = 0;
                else
                    cbPowerline.SelectedIndex = 1;

                //WhiteBalance
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, oDshow.Proc.Whiteblance.CurVal, oDshow.Proc.Whiteblance.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal, oDshow.Proc.Whiteblance.CurFlags, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
                // ckWB is ticked for every flag value except 2. It is left as it was for the
                // 0x04F23008 id, whose saved flags GetDefaultProp forced to 2.
                if (dev.dwVPidVid != 0x04F23008)
                {
                    ckWB.Checked = (oDshow.Proc.Whiteblance.CurFlags == 2) ? false : true;
                }

                //Change Color
                oDshow.oDshow_SetProp2Ctl(txtColorCurves.Min, txtColorCurves.Max, tbColorCurves.Value, 2, tbColorCurves.Handle, txtColorCurves.Handle, IntPtr.Zero);
                // Colour and text curves are not sent to the device; only their controls are
                // refreshed, with flags fixed at 2. Each enabling checkbox is ticked when its
                // trackbar value is nonzero, so a stored 0 leaves it unticked.
                cbColorCurves.Checked = (tbColorCurves.Value == 0) ? false : true;
                oDshow.oDshow_SetProp2Ctl(txtTextAddControl.Min, txtTextAddControl.Max, tbTextAdd.Value, 2, tbTextAdd.Handle, txtTextAddControl.Handle, IntPtr.Zero);
                cbTextAdd.Checked = (tbTextAdd.Value == 0) ? false : true;

                //Gain
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal, oDshow.Proc.Gain.CurFlags);
                // On this path, gain and backlight send their saved flags to the device but pass a
                // fixed 2 to the controls. Brightness, contrast and saturation pass CurFlags to
                // both.
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, 2, tbGain.Handle, txtGainControl.Handle, IntPtr.Zero);

                //Backlight Compensation
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal, oDshow.Proc.BacklightCompensation.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max, oDshow.Proc.BacklightCompensation.CurVal, 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);
            }
            else
            {
                // For WIFICam the three auto checkboxes are ticked, and the default values and
                // flags are read again from the file before use. Edits made to the INI after
                // GetDefaultProp ran therefore take effect, while Min and Max are not reread.
                if (WIFICam == true)
                {
                    ckExp.Checked = true;
                    ckWB.Checked = true;
                    cbAutoFocus.Checked = true;
                    //Brightness
                    oDshow.Proc.Brightness.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BrightnessValue", sw.SettingFilePath));
                    oDshow.Proc.Brightness.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoBrightness", sw.SettingFilePath));

                    //Contrast
                    oDshow.Proc.Contrast.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ContrastValue", sw.SettingFilePath));
                    oDshow.Proc.Contrast.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoContrast", sw.SettingFilePath));

                    //Saturation
                    oDshow.Proc.Saturation.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "SaturationValue", sw.SettingFilePath));
                    oDshow.Proc.Saturation.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoSaturation", sw.SettingFilePath));
                    // Saturation is sent here with its default value and flags 2, and again below
                    // with DefaultFlags, so on this path the device gets two writes for it.
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.DefaultVal, 2);

                    //Backlight
                    oDshow.Proc.BacklightCompensation.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "BacklightCompensationValue", sw.SettingFilePath));
                    // These backlight keys are the unsuffixed ones whatever KoPaEyesee is. When
                    // KoPaEyesee is false, the bounds therefore come from the "2" keys and this
                    // default from the unsuffixed key.
                    oDshow.Proc.BacklightCompensation.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoBacklightCompensation", sw.SettingFilePath));
                    //Gain
                    oDshow.Proc.Gain.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "GainValue", sw.SettingFilePath));
                    oDshow.Proc.Gain.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoGain", sw.SettingFilePath));

                    //Power line
                    oDshow.Proc.PowerLine.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "PowerLineValue", sw.SettingFilePath));
                    oDshow.Proc.PowerLine.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoPowerline", sw.SettingFilePath));

                    //Zoom
                    oDshow.Cam.Zoom.DefaultVal = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "ZoomValue", sw.SettingFilePath));
                    oDshow.Cam.Zoom.DefaultFlags = Convert.ToInt32(oLang.oReadStringFromIni("DefaultSetting", "AutoZoom", sw.SettingFilePath));
                }

                //Brightness
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.DefaultVal, oDshow.Proc.Brightness.DefaultFlags);
                // Default path: the properties below send DefaultVal and DefaultFlags. CurVal is
                // changed only for white balance and exposure further down.
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.DefaultVal, oDshow.Proc.Brightness.DefaultFlags, tbBrightness.Handle, txtBrightnessControl.Handle, IntPtr.Zero);

                //Contrast
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.DefaultVal, oDshow.Proc.Contrast.DefaultFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.DefaultVal, oDshow.Proc.Contrast.DefaultFlags, tbContrast.Handle, txtContrastControl.Handle, IntPtr.Zero);

                //Saturation
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.DefaultVal, oDshow.Proc.Saturation.DefaultFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.DefaultVal, oDshow.Proc.Saturation.DefaultFlags, tbSaturation.Handle, txtSaturationControl.Handle, IntPtr.Zero);

                //Powerline
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.DefaultVal, oDshow.Proc.PowerLine.DefaultFlags);
                if (oDshow.Proc.PowerLine.CurVal == 1)
                    cbPowerline.SelectedIndex = 0;
                else
                    cbPowerline.SelectedIndex = 1;

                // White balance and exposure are reset only when the camera is not WIFICam. On the
                // WIFICam path both are skipped, and their checkboxes stay ticked as set above.
                if (WIFICam == false)
                {
                    if (dev.dwVPidVid == 0x04F23008)
                    {
                        // For the 0x04F23008 id, the current flags (forced to 2 by GetDefaultProp)
                        // replace the default flags, and CurVal takes the default value. The
                        // record then matches what is sent next.
                        oDshow.Proc.Whiteblance.DefaultFlags = oDshow.Proc.Whiteblance.CurFlags;
                        oDshow.Proc.Whiteblance.CurVal = oDshow.Proc.Whiteblance.DefaultVal;
                    }
                    //White Balance
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, oDshow.Proc.Whiteblance.DefaultVal, oDshow.Proc.Whiteblance.DefaultFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.DefaultVal, oDshow.Proc.Whiteblance.DefaultFlags, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
                    // The box is ticked whenever DefaultFlags is not 2. For the 0x04F23008 id that
                    // value was just copied from CurFlags.
                    ckWB.Checked = (oDshow.Proc.Whiteblance.DefaultFlags == 2) ? false : true;

                    //Exposure
                    oDshow.Cam.Exposure.CurVal = oDshow.Cam.Exposure.DefaultVal;
                    // Exposure resets CurVal to the default but keeps CurFlags, both for the
                    // device write and for the controls. ckExp below follows DefaultFlags instead
                    // and is ticked only when it equals 1.
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, oDshow.Cam.Exposure.DefaultVal, oDshow.Cam.Exposure.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.DefaultVal, oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
                    ckExp.Checked = (oDshow.Cam.Exposure.DefaultFlags == 1) ? true : false;
                }

                //Gain
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.DefaultVal, oDshow.Proc.Gain.DefaultFlags);
                // On this path gain passes DefaultFlags to both the device and the controls,
                // whereas the saved path gives its controls a fixed 2.
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.DefaultVal, oDshow.Proc.Gain.DefaultFlags, tbGain.Handle, txtGainControl.Handle, IntPtr.Zero);

                //Backlight Compensation
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.DefaultVal, oDshow.Proc.BacklightCompensation.DefaultFlags);
                // Backlight passes a fixed 2 to its controls on both paths, while the device
                // receives DefaultFlags here.
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min, oDshow.Proc.BacklightCompensation.Max, oDshow.Proc.BacklightCompensation.DefaultVal, 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);

                //Set PowerLine Light
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.DefaultVal, oDshow.Proc.PowerLine.DefaultFlags);
                // The last power-line write and this combo-box selection both use DefaultVal, and
                // this is the selection left when the method returns. A value of 1 picks the first
                // entry. ckLedOn is then ticked for any LedDef above 0, so 0 or a negative value
                // leaves it unticked.
                if (oDshow.Proc.PowerLine.DefaultVal == 1)
                    cbPowerline.SelectedIndex = 0;
                else
                    cbPowerline.SelectedIndex = 1;

                //set light
                ckLedOn.Checked = (LedDef > 0) ? true : false;
            }
        }
        #endregion
    }
}
