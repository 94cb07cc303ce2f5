/*
 * Event handlers on the main form turn slider moves and plus/minus clicks into camera property
 * writes, LED levels, mirror/flip and zoom changes, and document filter steps. Most camera
 * properties follow one path: the handler steps a trackbar by one within the range held in
 * oDshow.Cam or oDshow.Proc, copies the value into that property's CurVal, sends it to the device
 * through oDshow_SetVideoProp or UvcEx29, and hands range and value back to the controls through
 * oDshow_SetProp2Ctl. The LED handlers share tbLED and ckLedOn and map levels to device values
 * differently when dev.dwVPidVid is 0x04F23008. Mirror, flip and zoom branch on WIFICam and on
 * tabMain.SelectedIndex, acting on the live video on camera tabs and on the KoDraw windows in wnds
 * on the document tab.
 */
using System;
using System.Windows.Forms;

using AxKoDrawLib;
using Veltetec.oComponent;
namespace Veltetec {
    public partial class MainForm {

        /// <summary>
        /// Slider move for backlight compensation; no bounds check is made here because the
        /// trackbar can only report values inside its own range.
        /// </summary>
        private void tbBacklightComp_Scroll(object sender, EventArgs e)
        {
            // CurVal is updated before the device write so the shared oDshow state and the device
            // agree on the value.
            oDshow.Proc.BacklightCompensation.CurVal = tbBacklightComp.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal, 2);
            // The handles tell oDshow_SetProp2Ctl which trackbar and text box to refresh;
            // IntPtr.Zero stands in for the check box this property does not have.
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min
                                        , oDshow.Proc.BacklightCompensation.Max
                                        , oDshow.Proc.BacklightCompensation.CurVal
                                        , 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);
        }
        #region 摄像头控制



        /// <summary>
        /// Focus plus button: the bound is taken from oDshow.Cam.Focus.Max, not from
        /// tbFocus.Maximum, so a click at the device maximum does nothing and nothing is sent.
        /// </summary>
        private void oButton1_Click(object sender, EventArgs e)
        {
            // Returning here keeps tbFocus.Value from going past the device range; for example
            // with Max 10 and value 10 the click is ignored.
            if (tbFocus.Value == oDshow.Cam.Focus.Max) return;
            tbFocus.Value = tbFocus.Value + 1;
            oDshow.Cam.Focus.CurVal = tbFocus.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal, 2, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Focus minus button, the mirror of oButton1_Click with the check against Focus.Min and a
        /// step of minus one.
        /// </summary>
        private void oButton2_Click(object sender, EventArgs e)
        {
            if (tbFocus.Value == oDshow.Cam.Focus.Min) return;
            tbFocus.Value = tbFocus.Value - 1;
            oDshow.Cam.Focus.CurVal = tbFocus.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal, 2, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Exposure plus button; unlike the other properties the device write goes one of two ways
        /// depending on KoPaEyesee.
        /// </summary>
        private void oButton3_Click(object sender, EventArgs e)
        {
            if (tbExp.Value == oDshow.Cam.Exposure.Max) return;
            tbExp.Value = tbExp.Value + 1;
            oDshow.Cam.Exposure.CurVal = tbExp.Value;
            // With KoPaEyesee set the value goes through the DirectShow camera-control path,
            // otherwise through the UvcEx29 exposure call, both with the same second argument of
            // 2.
            if (KoPaEyesee)
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, oDshow.Cam.Exposure.CurVal, 2);
            else
                UvcEx29.Ex29_SetExpValue(oDshow.Cam.Exposure.CurVal, 2);

            // Exposure passes its own CurFlags to the control refresh instead of the constant 2,
            // and supplies ckExp so the check box is refreshed with the slider and text box.
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal, oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
        }
        /// <summary>
        /// Exposure minus button; same two device paths as the plus button, stopping at
        /// Exposure.Min.
        /// </summary>
        private void oButton4_Click(object sender, EventArgs e)
        {
            if (tbExp.Value == oDshow.Cam.Exposure.Min) return;
            tbExp.Value = tbExp.Value - 1;
            oDshow.Cam.Exposure.CurVal = tbExp.Value;
            if (KoPaEyesee)
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, oDshow.Cam.Exposure.CurVal, 2);
            else
                UvcEx29.Ex29_SetExpValue(oDshow.Cam.Exposure.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal, oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
        }
        /// <summary>
        /// White balance plus button; the range comes from oDshow.Proc.Whiteblance and ckWB is
        /// refreshed alongside the slider.
        /// </summary>
        private void oButton5_Click(object sender, EventArgs e)
        {
            if (tbWB.Value == oDshow.Proc.Whiteblance.Max) return;
            tbWB.Value = tbWB.Value + 1;
            oDshow.Proc.Whiteblance.CurVal = tbWB.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, oDshow.Proc.Whiteblance.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal, 2, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
        }
        /// <summary>
        /// White balance minus button, stopping at Whiteblance.Min.
        /// </summary>
        private void oButton6_Click(object sender, EventArgs e)
        {
            if (tbWB.Value == oDshow.Proc.Whiteblance.Min) return;
            tbWB.Value = tbWB.Value - 1;
            oDshow.Proc.Whiteblance.CurVal = tbWB.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, oDshow.Proc.Whiteblance.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal, 2, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
        }
        /// <summary>
        /// Brightness plus button; same step, store, send and refresh sequence as the other ProcAmp
        /// properties.
        /// </summary>
        private void oButton7_Click(object sender, EventArgs e)
        {
            if (tbBrightness.Value == oDshow.Proc.Brightness.Max) return;
            tbBrightness.Value = tbBrightness.Value + 1;
            oDshow.Proc.Brightness.CurVal = tbBrightness.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal, 2, tbBrightness.Handle, txtBrightnessControl.Handle, IntPtr.Zero);
        }
        private void oButton8_Click(object sender, EventArgs e)
        {
            if (tbBrightness.Value == oDshow.Proc.Brightness.Min) return;
            tbBrightness.Value = tbBrightness.Value - 1;
            oDshow.Proc.Brightness.CurVal = tbBrightness.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, oDshow.Proc.Brightness.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal, 2, tbBrightness.Handle, txtBrightnessControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Contrast plus button; bounds from oDshow.Proc.Contrast, one step per click.
        /// </summary>
        private void oButton9_Click(object sender, EventArgs e)
        {
            if (tbContrast.Value == oDshow.Proc.Contrast.Max) return;
            tbContrast.Value = tbContrast.Value + 1;
            oDshow.Proc.Contrast.CurVal = tbContrast.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal, 2, tbContrast.Handle, txtContrastControl.Handle, IntPtr.Zero);
        }
        private void oButton10_Click(object sender, EventArgs e)
        {
            if (tbContrast.Value == oDshow.Proc.Contrast.Min) return;
            tbContrast.Value = tbContrast.Value - 1;
            oDshow.Proc.Contrast.CurVal = tbContrast.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, oDshow.Proc.Contrast.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal, 2, tbContrast.Handle, txtContrastControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Saturation plus button; ends at Saturation.Max with no device write when already there.
        /// </summary>
        private void oButton11_Click(object sender, EventArgs e)
        {
            if (tbSaturation.Value == oDshow.Proc.Saturation.Max) return;
            tbSaturation.Value = tbSaturation.Value + 1;
            oDshow.Proc.Saturation.CurVal = tbSaturation.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal, 2, tbSaturation.Handle, txtSaturationControl.Handle, IntPtr.Zero);
        }
        private void oButton12_Click(object sender, EventArgs e)
        {
            if (tbSaturation.Value == oDshow.Proc.Saturation.Min) return;
            tbSaturation.Value = tbSaturation.Value - 1;
            oDshow.Proc.Saturation.CurVal = tbSaturation.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, oDshow.Proc.Saturation.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal, 2, tbSaturation.Handle, txtSaturationControl.Handle, IntPtr.Zero);
        }


        #endregion

        #region 文档控制

        /// <summary>
        /// Colour curves plus button: nothing is sent to the device, only the trackbar, its text
        /// box and its check box change, bounded by the trackbar's own Maximum.
        /// </summary>
        private void oButton13_Click(object sender, EventArgs e)
        {
            if (tbColorCurves.Value == tbColorCurves.Maximum) return;
            tbColorCurves.Value += 1;
            txtColorCurves.Text = tbColorCurves.Value.ToString();
            // Any raise leaves the filter enabled, since the value is then at least one above
            // Minimum.
            cbColorCurves.Checked = true;
        }
        /// <summary>
        /// Colour curves minus button, bounded by tbColorCurves.Minimum.
        /// </summary>
        private void oButton14_Click(object sender, EventArgs e)
        {
            if (tbColorCurves.Value == tbColorCurves.Minimum) return;
            tbColorCurves.Value -= 1;
            txtColorCurves.Text = tbColorCurves.Value.ToString();
            // The check box follows the value: it clears only when the value reaches 0, so
            // stepping from 1 to 0 disables the filter while 3 to 2 leaves it on.
            cbColorCurves.Checked = tbColorCurves.Value == 0 ? false : true;
        }

        /// <summary>
        /// Gain plus button; range from oDshow.Proc.Gain, sent as a ProcAmp property.
        /// </summary>
        private void oButton15_Click(object sender, EventArgs e)
        {
            if (tbGain.Value == oDshow.Proc.Gain.Max) return;
            tbGain.Value = tbGain.Value + 1;
            oDshow.Proc.Gain.CurVal = tbGain.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, 2, tbGain.Handle, txtGainControl.Handle, IntPtr.Zero);
        }

        private void oButton16_Click(object sender, EventArgs e)
        {
            if (tbGain.Value == oDshow.Proc.Gain.Min) return;
            tbGain.Value = tbGain.Value - 1;
            oDshow.Proc.Gain.CurVal = tbGain.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, 2, tbGain.Handle, txtGainControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Backlight compensation plus button; the same steps as tbBacklightComp_Scroll, after
        /// stepping the trackbar by one within the device range.
        /// </summary>
        private void oButton17_Click(object sender, EventArgs e)
        {
            if (tbBacklightComp.Value == oDshow.Proc.BacklightCompensation.Max) return;

            tbBacklightComp.Value += 1;
            oDshow.Proc.BacklightCompensation.CurVal = tbBacklightComp.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min
                                        , oDshow.Proc.BacklightCompensation.Max
                                        , oDshow.Proc.BacklightCompensation.CurVal
                                        , 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);
        }
        /// <summary>
        /// Backlight compensation minus button, stopping at BacklightCompensation.Min.
        /// </summary>
        private void oButton18_Click(object sender, EventArgs e)
        {
            if (tbBacklightComp.Value == oDshow.Proc.BacklightCompensation.Min) return;

            tbBacklightComp.Value -= 1;
            oDshow.Proc.BacklightCompensation.CurVal = tbBacklightComp.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.BacklightCompensation, oDshow.Proc.BacklightCompensation.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.BacklightCompensation.Min
                                        , oDshow.Proc.BacklightCompensation.Max
                                        , oDshow.Proc.BacklightCompensation.CurVal
                                        , 2, tbBacklightComp.Handle, txtBacklightCompControl.Handle, IntPtr.Zero);
        }

        /// <summary>
        /// Text enhancement plus button; like the colour curve buttons it only updates trackbar,
        /// text box and check box.
        /// </summary>
        private void oButton19_Click(object sender, EventArgs e)
        {
            if (tbTextAdd.Value == tbTextAdd.Maximum) return;
            tbTextAdd.Value += 1;
            txtTextAddControl.Text = tbTextAdd.Value.ToString();
            cbTextAdd.Checked = true;
        }
        /// <summary>
        /// Text enhancement minus button; the check box clears when the value reaches 0.
        /// </summary>
        private void oButton20_Click(object sender, EventArgs e)
        {
            if (tbTextAdd.Value == tbTextAdd.Minimum) return;
            tbTextAdd.Value -= 1;
            txtTextAddControl.Text = tbTextAdd.Value.ToString();
            cbTextAdd.Checked = tbTextAdd.Value == 0 ? false : true;
        }
        #endregion

        #region 视频参数

        /// <summary>
        /// A change of DSP setting mode first resets every property, then sends the newly chosen
        /// mode to the sensor.
        /// </summary>
        private void OnrdDspSettingModeChanged(object sender, EventArgs e)
        {
            // The reset runs before the mode write, so the sensor setting is the last value sent
            // to the device.
            OnSetAllProp2Default();
            UvcEx29.Ex29_SetSensorSetting(dev.DspSettingMode);
        }

        /// <summary>
        /// Saves the current video settings first, then selects the user mode radio button.
        /// </summary>
        private void btSaveScannerMode_Click(object sender, EventArgs e)
        {
            WriteUserVideoSetting();
            // The guard skips the assignment when the user mode is already selected, so its
            // Checked state is only set when it actually changes.
            if (!rdUserScannerMode.Checked)
                rdUserScannerMode.Checked = true;
        }

        /// <summary>
        /// LED minus button. Levels run from 0 to 6 on tbLED; how a level is sent differs for
        /// device 0x04F23008 and the rest.
        /// </summary>
        private void btLedMinus_Click(object sender, EventArgs e)
        {
            int nVal = tbLED.Value;


            // For 0x04F23008 a level L of 1 to 6 is sent as L - 1, and the off state is sent as 6
            // by the other LED handlers.
            if (dev.dwVPidVid == 0x04F23008)
            {
                if (nVal == 0) return;
                else {
                    // nVal is now the new level; for example level 3 becomes 2 and, if the LED is
                    // on, device value 1 is sent.
                    nVal--;
                    if (ckLedOn.Checked) {
                        UvcEx29.Ex29_SetLEDValue(nVal - 1);
                    }

                    // At level 0 the slider is zeroed and the check box cleared, and the method
                    // returns before the text box line at the end.
                    if (nVal == 0) {
                        tbLED.Value = 0;
                        ckLedOn.Checked = false;
                        return;
                    } else {
                        tbLED.Value = nVal;
                    }

                }
            } else {
                // Other devices take the level itself as the device value.
                if (nVal == 0) return;
                else {
                    nVal--;
                    // Reaching 0 clears the check box first, so the guarded write below is skipped
                    // when the new level is 0.
                    if (nVal == 0) {
                        ckLedOn.Checked = false;
                    }

                    if (ckLedOn.Checked) {
                        UvcEx29.Ex29_SetLEDValue(nVal);

                    }
                    // For example level 4 with the LED on becomes 3 and sends 3; with the LED off
                    // only the slider moves.
                    tbLED.Value = nVal;
                }
            }
            txtLedControl.Text = tbLED.Value.ToString();
        }

        /// <summary>
        /// LED plus button; 6 is the top level, so a click there does nothing.
        /// </summary>
        private void btLedPlus_Click(object sender, EventArgs e)
        {
            int nVal = tbLED.Value;
            if (nVal == 6) return;
            else {
                nVal++;
                // Any level above 0 checks the box before the device write, so the write below
                // runs for every raised level.
                if (nVal > 0) {
                    ckLedOn.Checked = true;
                }

                if (ckLedOn.Checked) {
                    // Same mapping as the minus button: 0x04F23008 gets level minus one, other
                    // devices get the level.
                    if (dev.dwVPidVid == 0x04F23008)
                        UvcEx29.Ex29_SetLEDValue(nVal - 1);
                    else
                        UvcEx29.Ex29_SetLEDValue(nVal);
                }

                tbLED.Value = nVal;
            }
            txtLedControl.Text = tbLED.Value.ToString();
        }

        /// <summary>
        /// Keeps slider and device in step when the LED check box changes; sender is cast to
        /// CheckBox, so the handler expects to be attached to one.
        /// </summary>
        private void ckLedOn_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckBox = (CheckBox)sender;

            bool bChecked = ckBox.Checked;

            // Turning off zeroes the slider and sends 6 on 0x04F23008; turning on keeps a nonzero
            // level and sends it minus one.
            if (dev.dwVPidVid == 0x04F23008)
            {
                if (bChecked) {
                    int _nValue = tbLED.Value;
                    // On 0x04F23008 checking raises a slider at 0 to level 1, which is device
                    // value 0, and a nonzero level is kept as it is.
                    if (_nValue == 0)
                        _nValue++;
                    tbLED.Value = _nValue;
                    UvcEx29.Ex29_SetLEDValue(_nValue - 1);
                } else {
                    tbLED.Value = 0;
                    UvcEx29.Ex29_SetLEDValue(6);
                }
            } else {
                // On other devices checking raises a 0 level to 1 and sends the level unchanged.
                if (bChecked) {
                    int _nValue = tbLED.Value;
                    if (_nValue == 0)
                        _nValue++;
                    tbLED.Value = _nValue;
                    UvcEx29.Ex29_SetLEDValue(_nValue);
                } else {
                    // Other devices are switched off by sending 0, which matches level 0.
                    tbLED.Value = 0;
                    UvcEx29.Ex29_SetLEDValue(0);
                }
            }
            txtLedControl.Text = tbLED.Value.ToString();
        }


        /// <summary>
        /// LED slider move; the check box is made to match whether the level is 0.
        /// </summary>
        private void tbLED_Scroll(object sender, EventArgs e)
        {
            TrackBar tbBr = (TrackBar)sender;


            int nVal = tbBr.Value;

            // On 0x04F23008 the device write happens before the check box is set; level 0 sends 6
            // and levels 1 to 6 send 0 to 5.
            if (dev.dwVPidVid == 0x04F23008)
            {
                if (nVal == 0) {
                    UvcEx29.Ex29_SetLEDValue(6);
                    ckLedOn.Checked = false;
                } else {
                    UvcEx29.Ex29_SetLEDValue(nVal - 1);
                    ckLedOn.Checked = true;
                }
            } else {

                // On other devices the check box is set first and then the level is sent
                // unchanged, 0 included.
                if (nVal == 0) {
                    ckLedOn.Checked = false;
                } else {
                    ckLedOn.Checked = true;
                }
                UvcEx29.Ex29_SetLEDValue(nVal);
            }
            txtLedControl.Text = tbLED.Value.ToString();
        }
        #endregion

        #region 视频工具


        /// <summary>
        /// Mirror button. All KoDraw windows are put into select mode before anything else, then
        /// the target depends on WIFICam and the selected tab.
        /// </summary>
        private void btMirror_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);


            foreach (AxKoDraw kp in wnds.KoWindows) {
                kp.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // With WIFICam, tab 0 mirrors the live video and tab 1 mirrors document windows; other
            // tabs do nothing.
            if (WIFICam) {
                if (tabMain.SelectedIndex == 0) {

                    // SetVideoMF updates Cam.Roll.CurVal, which is then sent through
                    // oDshow_SetVideoProp with its current flags.
                    SetVideoMF(true);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Hue, oDshow.Cam.Roll.CurVal, oDshow.Cam.Roll.CurFlags);
                } else if (tabMain.SelectedIndex == 1) {
                    // KoFlip(0) is the mirror call; btFlip_Click uses KoFlip(1) in the same
                    // places.
                    foreach (int i in wnds.OperationWindowIndex) {
                        wnds.KoWindows[i].KoFlip(0);
                    }
                }
            } else {
                // Without WIFICam, tabs 0 and 1 both act on live video and tab 2 is the document
                // tab.
                if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1) {

                    SetVideoMF(true);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Hue, oDshow.Cam.Roll.CurVal, oDshow.Cam.Roll.CurFlags);
                } else if (tabMain.SelectedIndex == 2) {
                    // A document window with no file path shows message 30 and stops, since the
                    // mirrored image is saved back to that path below.
                    if (String.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {

                        MsgFromIni2(30);
                        return;
                    }
                    // With Locked_Style 0 only the selected window is mirrored, saved to its file
                    // and reported to olv; otherwise every window in OperationWindowIndex is
                    // mirrored without saving.
                    if (wnds.Locked_Style == 0) {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoFlip(0);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                        olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                    } else {
                        foreach (int i in wnds.OperationWindowIndex) {
                            wnds.KoWindows[i].KoFlip(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Flip button; same branches as btFlip's mirror counterpart, with SetVideoMF(false) and
        /// KoFlip(1).
        /// </summary>
        private void btFlip_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);

            foreach (AxKoDraw kp in wnds.KoWindows) {
                kp.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            if (WIFICam) {
                if (tabMain.SelectedIndex == 0)
                {
                    SetVideoMF(false);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Hue, oDshow.Cam.Roll.CurVal, oDshow.Cam.Roll.CurFlags);
                } else if (tabMain.SelectedIndex == 1)
                {
                    foreach (int i in wnds.OperationWindowIndex) {
                        wnds.KoWindows[i].KoFlip(1);
                    }
                }
            } else {
                if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1) {

                    SetVideoMF(false);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Hue, oDshow.Cam.Roll.CurVal, oDshow.Cam.Roll.CurFlags);
                } else if (tabMain.SelectedIndex == 2) {
                    // Same empty-path check as the mirror button; nothing is flipped when it
                    // fails.
                    if (String.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {

                        MsgFromIni2(30);
                        return;
                    }
                    if (wnds.Locked_Style == 0) {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoFlip(1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                        olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                    } else {
                        foreach (int i in wnds.OperationWindowIndex) {
                            wnds.KoWindows[i].KoFlip(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the mirror part of Cam.Roll.CurVal. Read with SetFlip, the values act as two
        /// toggles: 0 neither, 1 mirror, -1 flip, 2 both.
        /// </summary>
        private void SetMirror()
        {
            switch (oDshow.Cam.Roll.CurVal) {
            case 0:
                oDshow.Cam.Roll.CurVal = 1;
                break;
            case 1:
                oDshow.Cam.Roll.CurVal = 0;
                break;
            // -1 plus mirror gives 2; for example 0 then SetFlip gives -1, then SetMirror gives 2.
            case -1:
                oDshow.Cam.Roll.CurVal = 2;
                break;
            // -2 is treated the same as 2, so both leave only the flip state, -1.
            case -2:
            case 2:
                oDshow.Cam.Roll.CurVal = -1;
                break;
            // Any other value is left unchanged and nothing is toggled.
            default:
                return;
            }
        }
        /// <summary>
        /// Toggles the flip part of Cam.Roll.CurVal: 0 and -1 swap, 1 goes to 2, and 2 or -2 go to
        /// 1.
        /// </summary>
        private void SetFlip()
        {
            switch (oDshow.Cam.Roll.CurVal) {
            case 0:
                oDshow.Cam.Roll.CurVal = -1;
                break;
            case 1:
                oDshow.Cam.Roll.CurVal = 2;
                break;
            case -1:
                oDshow.Cam.Roll.CurVal = 0;
                break;
            case -2:
            case 2:
                oDshow.Cam.Roll.CurVal = 1;
                break;
            default:
                return;
            }

        }
        /// <summary>
        /// Picks which toggle to apply from videoDegree: at 0 or 180 mirror means SetMirror, at 90
        /// or 270 the two are swapped so the action follows the rotated picture; any other angle
        /// changes nothing.
        /// </summary>
        private void SetVideoMF(bool bMirror)
        {
            if (bMirror) {
                if (videoDegree == 0 || videoDegree == 180) {
                    SetMirror();
                } else if (videoDegree == 90 || videoDegree == 270) {
                    SetFlip();
                }
            } else {
                if (videoDegree == 0 || videoDegree == 180) {
                    SetFlip();
                } else if (videoDegree == 90 || videoDegree == 270) {
                    SetMirror();
                }
            }
        }

        /// <summary>
        /// Zoom out button; on camera tabs it lowers Cam.Zoom by one, on the document tab it lowers
        /// the canvas zoom.
        /// </summary>
        private void btZoomOut_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);



            foreach (AxKoDraw kp in wnds.KoWindows) {
                kp.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            if (WIFICam) {
                if (tabMain.SelectedIndex == 0) {
                    // At Cam.Zoom.Min the click is ignored and nothing is sent.
                    if (oDshow.Cam.Zoom.CurVal == oDshow.Cam.Zoom.Min) return;
                    oDshow.Cam.Zoom.CurVal--;

                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min
                                                , oDshow.Cam.Zoom.Max
                                                , oDshow.Cam.Zoom.CurVal
                                                , oDshow.Cam.Zoom.CurFlags
                                                , tbZoom.Handle
                                                , IntPtr.Zero
                                                , IntPtr.Zero
                                                );
                } else if (tabMain.SelectedIndex == 1) {

                    // The document zoom on tbZoom never drops below 1; a value of 1 stays 1.
                    if (tbZoom.Value <= 1) {
                        tbZoom.Value = 1;
                    } else tbZoom.Value--;

                    foreach (int i in wnds.OperationWindowIndex) {
                        // Locked_Style 0 gives every operation window the shared tbZoom value;
                        // otherwise each window steps its own DocZoomValue entry.
                        if (wnds.Locked_Style == 0) {
                            wnds.KoWindows[i].KoCanvasZoom(tbZoom.Value, 100);
                            wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                        } else {
                            // Per-window zoom is decremented then clamped, so 1 goes to 0 and back
                            // to 1, and 5 goes to 4.
                            DocZoomValue[i]--;
                            DocZoomValue[i] = DocZoomValue[i] <= 1 ? 1 : DocZoomValue[i];
                            wnds.KoWindows[i].KoCanvasZoom(DocZoomValue[i], 100);
                            wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                        }
                    }
                }
            } else {
                if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1) {
                    // For device 0x04F24001 the zoom maximum is forced to 2 before the step and
                    // control refresh.
                    if (dev.dwVPidVid == 0x04F24001) {
                        oDshow.Cam.Zoom.Max = 2;
                    }
                    if (oDshow.Cam.Zoom.CurVal == oDshow.Cam.Zoom.Min) return;
                    oDshow.Cam.Zoom.CurVal--;

                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min
                                                , oDshow.Cam.Zoom.Max
                                                , oDshow.Cam.Zoom.CurVal
                                                , oDshow.Cam.Zoom.CurFlags
                                                , tbZoom.Handle
                                                , IntPtr.Zero
                                                , IntPtr.Zero
                                                );
                } else if (tabMain.SelectedIndex == 2) {

                    // Same document zoom floor of 1 as the WIFICam branch.
                    if (tbZoom.Value <= 1) {
                        tbZoom.Value = 1;
                    } else tbZoom.Value--;

                    foreach (int i in wnds.OperationWindowIndex) {
                        if (wnds.Locked_Style == 0) {
                            wnds.KoWindows[i].KoCanvasZoom(tbZoom.Value, 100);
                            wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                        } else {
                            DocZoomValue[i]--;
                            DocZoomValue[i] = DocZoomValue[i] <= 1 ? 1 : DocZoomValue[i];
                            wnds.KoWindows[i].KoCanvasZoom(DocZoomValue[i], 100);
                            wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Zoom slider move; on camera tabs the value goes to the device at once, on the document
        /// tab it is applied later by tmrZoom.
        /// </summary>
        private void tbZoom_Scroll(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDraw kp in wnds.KoWindows) {
                kp.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            if (WIFICam) {
                if (tabMain.SelectedIndex == 0) {
                    oDshow.Cam.Zoom.CurVal = tbZoom.Value;

                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Zoom.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min
                                                            , oDshow.Cam.Zoom.Max
                                                            , oDshow.Cam.Zoom.CurVal
                                                            , oDshow.Cam.Zoom.CurFlags
                                                            , tbZoom.Handle
                                                            , IntPtr.Zero
                                                            , IntPtr.Zero
                                                            );
                } else if (tabMain.SelectedIndex == 1) {

                    // Enabling the timer defers the canvas zoom to tmrZoom_Tick, which reads
                    // tbZoom.Value then, so several slider events before the tick lead to one
                    // zoom.
                    tmrZoom.Enabled = true;
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
            } else {
                if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1) {
                    oDshow.Cam.Zoom.CurVal = tbZoom.Value;

                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Zoom.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min
                                                            , oDshow.Cam.Zoom.Max
                                                            , oDshow.Cam.Zoom.CurVal
                                                            , oDshow.Cam.Zoom.CurFlags
                                                            , tbZoom.Handle
                                                            , IntPtr.Zero
                                                            , IntPtr.Zero
                                                            );
                } else if (tabMain.SelectedIndex == 2) {

                    // Same deferral as the WIFICam document tab.
                    tmrZoom.Enabled = true;
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
            }
        }
        /// <summary>
        /// Runs once per enable: the timer turns itself off first, then applies the latest tbZoom
        /// value to every operation window.
        /// </summary>
        private void tmrZoom_Tick(object sender, EventArgs e)
        {
            tmrZoom.Enabled = false;
            foreach (int i in wnds.OperationWindowIndex) {
                wnds.KoWindows[i].KoCanvasZoom(tbZoom.Value, 100);
            }
        }
        #endregion


        #region 文档滤镜
        /// <summary>
        /// Document text enhancement plus button; a selected window without a file path shows
        /// message 40 and stops.
        /// </summary>
        private void oButton21_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {
                MsgFromIni2(40);
                return;
            }
            if (tbDocTextadd.Value == tbTextAdd.Maximum) return;
            tbDocTextadd.Value += 1;
            // The scroll handler is called directly with the trackbar and null EventArgs so the
            // filter step reuses its code.
            tbDocTextadd_Scroll(tbDocTextadd, null);
        }
        private void oButton22_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {
                MsgFromIni2(40);
                return;
            }
            if (tbDocTextadd.Value == tbTextAdd.Minimum) return;
            tbDocTextadd.Value -= 1;
            tbDocTextadd_Scroll(tbDocTextadd, null);
        }


        /// <summary>
        /// Document colour curve plus button; same path check, then steps tbDocColorCurves and runs
        /// its scroll handler.
        /// </summary>
        private void oButton23_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {
                MsgFromIni2(40);
                return;
            }
            if (tbDocColorCurves.Value == tbTextAdd.Maximum) return;
            tbDocColorCurves.Value += 1;
            tbDocColorCurves_Scroll(tbDocColorCurves, null);
        }
        /// <summary>
        /// Colour curve minus button; mirrors oButton23_Click with a step of minus one.
        /// </summary>
        private void oButton24_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex])) {
                MsgFromIni2(40);
                return;
            }
            if (tbDocColorCurves.Value == tbTextAdd.Minimum) return;
            tbDocColorCurves.Value -= 1;
            tbDocColorCurves_Scroll(tbDocColorCurves, null);
        }
        #endregion

    }
}
