/*
 * Handles the advanced-settings dialog buttons and the start-up setup of the capture program. The
 * dialog handlers push default gain and power-line values to the camera through oDshow.
 * ExecuteAdSetting copies the dialog's folders, audio choice and wired/wireless choice into
 * doc.FileDirs, bRecordAudio and Setting.ini. InitDevice runs InitSoftware, which fills sw and
 * creates the output folders, before InitDshow, which reads Setting.ini through sw.SettingFilePath
 * and takes its snapshot and recording folders from doc.FileDirs, so that order is required. In
 * wireless camera mode InitDshow registers a COM DLL and arms the StartSuccess timer, whose
 * handler startsuccess unregisters the DLL and exits when preview has not finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Veltetec.oComponent2;
using System.Drawing;

namespace Veltetec
{
    public partial class MainForm : Form
    {
        // 落射灯
        private void btAdDefaultGain_Click(object sender, EventArgs e)
        {
            // Writes the default gain with its default flags to the camera's ProcAmp property,
            // then the next call moves the trackbar and text box, passed by window handle, to the
            // same default within Min..Max.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.DefaultVal, oDshow.Proc.Gain.DefaultFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.DefaultVal, oDshow.Proc.Gain.DefaultFlags, fmCamAdSet.tbAdGain.Handle, fmCamAdSet.txtAdGain.Handle, IntPtr.Zero);
            // Apply is enabled only when the reset gain differs from targetLight, e.g. with
            // targetLight 40 a default of 32 enables it and a default of 40 disables it.
            if (targetLight != fmCamAdSet.tbAdGain.Value)
                fmCamAdSet.btAdSetApply.Enabled = true;
            else
                fmCamAdSet.btAdSetApply.Enabled = false;
        }



        /// <summary>
        /// Applies the dialog just as Apply does and then closes it; if ExecuteAdSetting returns
        /// early at the wireless check, the dialog still closes.
        /// </summary>
        public void btAdSetOK_Click(object sender, EventArgs e)
        {
            ExecuteAdSetting();
            fmCamAdSet.Close();
        }

        public void btAdSetCancel_Click(object sender, EventArgs e)
        {
            // Cancel only resets the power-line property to its default before closing; nothing
            // else set through the dialog is reverted here.
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.PowerLine, oDshow.Proc.PowerLine.DefaultVal, oDshow.Proc.PowerLine.DefaultFlags);
            fmCamAdSet.Close();
        }

        public void btAdSetApply_Click(object sender, EventArgs e)
        {
            ExecuteAdSetting();
            // A disabled button cannot be clicked, so the button was enabled at this point and the
            // toggle disables it.
            fmCamAdSet.btAdSetApply.Enabled = !fmCamAdSet.btAdSetApply.Enabled;
        }


        public void ExecuteAdSetting()
        {
            // When no audio device was found the checkbox is ignored and bRecordAudio keeps its
            // current value.
            if (bFindAudioDev)
            {
                bRecordAudio = fmCamAdSet.ckAdIsRecordAudio.Checked;
            }
            // The reload thread starts after the new paths are copied into doc.FileDirs, so it
            // reads the new folders.
            bool bDirsChanged = (doc.FileDirs[0] != fmCamAdSet.txtAdSnapPicDir.Text) || (doc.FileDirs[1] != fmCamAdSet.txtAdSnapPdfDir.Text) || (doc.FileDirs[2] != fmCamAdSet.txtAdRecordFileDir.Text) || (doc.FileDirs[3] != fmCamAdSet.txtAdSnapOcrDir.Text);
            // Indices follow sw.FolderNames: 0 picture, 1 pdf, 2 video, 3 ocr; the comparison
            // above must see the old values, so it runs before these copies.
            doc.FileDirs[0] = fmCamAdSet.txtAdSnapPicDir.Text;
            doc.FileDirs[1] = fmCamAdSet.txtAdSnapPdfDir.Text;
            doc.FileDirs[2] = fmCamAdSet.txtAdRecordFileDir.Text;
            doc.FileDirs[3] = fmCamAdSet.txtAdSnapOcrDir.Text;
            if (bDirsChanged)
            {
                // Tread_LoadDoc hands its work to the UI thread with BeginInvoke, so the form's
                // controls are only touched there.
                Control.CheckForIllegalCrossThreadCalls = false;
                // The thread is started and not joined, so this method goes on to the ini writes
                // while reloading runs.
                System.Threading.Thread trdRunCD = new System.Threading.Thread(Tread_LoadDoc);
                trdRunCD.Start();
            }

            // Runs after the copies above so the ini receives the new folders.
            WriteSaveFilePath2Ini();
            // Re-runs the snapshot file-type handler with cbSnapFileExt as sender and no event
            // args.
            cbSnapFileType_SelectedIndexChanged(cbSnapFileExt, null);

            // The current power-line value is stored in the DefaultSetting section whichever
            // connection option is chosen, and before the wireless check can return.
            oLang.WritePrivateProfileString("DefaultSetting", "PowerLineValue", oDshow.Proc.PowerLine.CurVal.ToString(), sw.SettingFilePath);
            // If neither radio button is checked, boolWifi is left as it is in the file.
            if (fmCamAdSet.rbConnectWiredDevice.Checked == true)
            {
                oLang.WritePrivateProfileString("DefaultSetting", "boolWifi", "false", sw.SettingFilePath);
            }
            else if (fmCamAdSet.rbConnectWirelessDevice.Checked == true)
            {

                // The key is opened read-only and disposed at the end of the using block.
                using (RegistryKey registry = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer"))
                {
                    string IEVersion = registry.GetValue("Version").ToString();
                    // Only the part before the first dot is parsed, e.g. a Version of "11.0.1"
                    // yields 11 and wireless is accepted, while "7.0.6000" yields 7 and is
                    // refused.
                    int pos = IEVersion.IndexOf(".", 0);
                    IEVersion = IEVersion.Substring(0, pos);

                    if (int.Parse(IEVersion) < 8)
                    {
                        // On refusal the dialog is switched back to wired and the method returns
                        // before boolWifi is written or the check below runs.
                        MsgFromIni2(45);
                        fmCamAdSet.rbConnectWiredDevice.Checked = true;
                        return;
                    }
                }
                oLang.WritePrivateProfileString("DefaultSetting", "boolWifi", "true", sw.SettingFilePath);
            }
            // Compares bCheck with the boolWifi value just written and shows message 34 when they
            // differ.
            if (bCheck != oLang.oReadStringFromIni("DefaultSetting", "boolWifi", sw.SettingFilePath))
                MsgFromIni2(34);
        }







        /// <summary>
        /// InitSoftware must run first: it sets sw.SettingFilePath and doc.FileDirs, which
        /// InitDshow reads.
        /// </summary>
        public void InitDevice()
        {
            InitSoftware();
            InitDshow();
            InitUvcEx29();
        }



        private void InitSoftware()
        {
            // The two format labels come from the language ini, not from Setting.ini.
            sw.szfmtYUY2 = oLang.oReadLangFromIni("Others", "MtQuality");
            sw.szfmtMJPG = oLang.oReadLangFromIni("Others", "MtSpeed");
            // Every later Setting.ini read and write in this file uses this path beside the
            // executable.
            sw.SettingFilePath = System.IO.Path.Combine(Application.StartupPath, "Setting.ini");


            sw.LimitedPassword = oLang.oReadStringFromIni("Limited", "LimitedPassword", sw.SettingFilePath);
            sw.LimitedPasswordSW = oLang.oReadStringFromIni("Limited", "LimitedPasswordSW", sw.SettingFilePath);
            dev.bExExpSupported = true;
            dev.bOcrSupported = true;


            sw.AppProductName = Application.ProductName;
            sw.AppMainTilte = ((System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(ExeAsm, typeof(System.Reflection.AssemblyTitleAttribute))).Title;
            Version AppVer = new Version(Application.ProductVersion);
            // Major and minor version strings are set as constants rather than from the product
            // version.
            sw.VerMajor = "5";
            sw.VerMinor = "4";
            sw.CompanyName = ((System.Reflection.AssemblyTrademarkAttribute)Attribute.GetCustomAttribute(ExeAsm, typeof(System.Reflection.AssemblyTrademarkAttribute))).Trademark;
            sw.CompanyNameFull = ((System.Reflection.AssemblyCompanyAttribute)Attribute.GetCustomAttribute(ExeAsm, typeof(System.Reflection.AssemblyCompanyAttribute))).Company;

            // Icon and logo paths are built from the title and company name, so changing either
            // changes which Res files are looked for.
            sw.AppIconPath = Application.StartupPath + "/Res/" + sw.AppMainTilte + ".ico";
            sw.AppLogoPath = Application.StartupPath + "/Res/" + sw.AppMainTilte + ".ico";
            sw.CompanyLogoPath = Application.StartupPath + "/Res/" + sw.CompanyName + ".png";
            sw.WebSite = "http://www.camvendor.example/";
            sw.AppCopyRight = ((System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(ExeAsm, typeof(System.Reflection.AssemblyCopyrightAttribute))).Copyright;

            // When LimitedPasswordSW equals this value, every branding field is replaced from the
            // Limited section; because AppMainTilte is replaced too, the folder loop below reads
            // its paths from the section with the new title and builds fallback folders under it.
            if (sw.LimitedPasswordSW == "8888")
            {
                sw.AppMainTilte = oLang.oReadStringFromIni("Limited", "AppMainTilte", sw.SettingFilePath);
                sw.VerMajor = oLang.oReadStringFromIni("Limited", "VerMajor", sw.SettingFilePath);
                sw.VerMinor = oLang.oReadStringFromIni("Limited", "VerMinor", sw.SettingFilePath);
                sw.VerSub1 = oLang.oReadStringFromIni("Limited", "VerSub1", sw.SettingFilePath);
                sw.VerSub2 = oLang.oReadStringFromIni("Limited", "VerSub2", sw.SettingFilePath);
                sw.VerExt = oLang.oReadStringFromIni("Limited", "VerExt", sw.SettingFilePath);
                sw.CompanyName = oLang.oReadStringFromIni("Limited", "CompanyName", sw.SettingFilePath);
                sw.CompanyNameFull = oLang.oReadStringFromIni("Limited", "CompanyNameFull", sw.SettingFilePath);
                sw.WebSite = oLang.oReadStringFromIni("Limited", "WebSite", sw.SettingFilePath);
                sw.AppIconPath = oLang.oReadStringFromIni("Limited", "AppIconPath", sw.SettingFilePath);
                sw.AppLogoPath = oLang.oReadStringFromIni("Limited", "AppLogoPath", sw.SettingFilePath);
                sw.CompanyLogoPath = oLang.oReadStringFromIni("Limited", "CompanyLogoPath", sw.SettingFilePath);
            }

            // The order of these names fixes the meaning of each doc.FileDirs index used by
            // ExecuteAdSetting and InitDshow.
            sw.FolderNames = new string[] { "picture", "pdf", "video", "ocr" };
            doc.FileDirs = new string[sw.FolderNames.Length];
            string strMyDocumentPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            for (int i = 0; i < sw.FolderNames.Length; i++)
            {
                // Keys are FolderPath0 to FolderPath3 in the section named after the title; {0:d}
                // writes i as plain decimal.
                doc.FileDirs[i] = oLang.oReadStringFromIni(sw.AppMainTilte, string.Format("FolderPath{0:d}", i), sw.SettingFilePath);
                // A stored folder that does not exist is replaced by a default, e.g. i = 1 gives
                // <Documents>/<title>/pdf, and that folder is created.
                if (!System.IO.Directory.Exists(doc.FileDirs[i]))
                {
                    doc.FileDirs[i] = strMyDocumentPath + "/" + sw.AppMainTilte + "/" + sw.FolderNames[i];
                    try
                    {
                        System.IO.Directory.CreateDirectory(doc.FileDirs[i]);
                    }
                    catch (Exception ex)
                    {
                        // A failed create is only reported; doc.FileDirs keeps the default path
                        // anyway.
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }


        private void InitDshow()
        {
            // These strings are passed to oDshow_CheckDevice with each wired candidate ID.
            dev.szAudioMainKey = "USB ";
            dev.szAudioSubKey1 = "Microphone";
            dev.szAudioSubKey2 = "Audio";
            // Wireless mode is on only when boolWifi reads exactly "true"; any other text,
            // including "True", counts as wired.
            bool bWifiActive = ((oLang.oReadStringFromIni("DefaultSetting", "boolWifi", sw.SettingFilePath) == "true") ? true : false);
            dev.bEnumFromScale = true;
            //
            dev.Max4_3SnapWidth = 2592;
            // These sizes are defaults; the candidates below may lower the 16:9 limit to 1280x720.
            dev.Max4_3SnapHeight = 1944;
            dev.Max16_9SnapWidth = 1920;
            dev.Max16_9SnapHeight = 1080;

            // Device selection happens only when LimitedPassword is "0"; otherwise dwVPidVid and
            // the sizes keep the values set so far.
            if ("0" == sw.LimitedPassword)
            {
                if (bWifiActive)
                {
                    dev.dwVPidVid = 82968576;// A VM4-0020 br63
                    dev.Max16_9SnapWidth = 1920;
                    dev.Max16_9SnapHeight = 1080;
                    // The wireless ID is set without a device check; message 29's return value
                    // picks the mode: 0, 1 and 3 select WIFIDoc, 2 the camera path, and any other
                    // value leaves both flags as they were.
                    int retd = MsgFromIni2(29);
                    switch (retd)
                    {
                        case 0:
                        case 1:
                        case 3:
                            WIFIDoc = true;
                            boolDoc = false;
                            break;
                        case 2:
                            WIFICam=true;
                            RegistryKey CLSIDpath;
                            do
                            {
                                // regsvr32 runs before the key is read, so at least one
                                // registration is always launched. Each run is awaited before
                                // the CLSID is checked again.
                                System.Diagnostics.Process.Start("regsvr32.exe", "/s \""+Application.StartupPath+"\\WirelessCam.dll\"").WaitForExit();
                                // OpenSubKey returns null while the CLSID is not registered, which
                                // repeats the loop.
                                CLSIDpath = Registry.ClassesRoot.OpenSubKey(@"CLSID\{C88BC18a-0C98-469A-ABC7-E0A8D2B5C308}\");
                            } while (CLSIDpath == null);

                            int video = oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, null, null, null);
                            StartSuccess.Elapsed += new System.Timers.ElapsedEventHandler(startsuccess);
                            // AutoReset false makes StartSuccess raise Elapsed once, handled by
                            // startsuccess.
                            StartSuccess.AutoReset = false;
                            StartSuccess.Enabled = true;

                            boolDoc = true;
                            //WIFI的摄像头没有按钮
                            tabMain.TabPages.Remove(tabMain.TabPages[1]);
                            // btRecord is moved into pnScanshot at (47, 8) and shown, while the
                            // controls on the following lines are hidden.
                            pnScanshot.Controls.Add(btRecord);
                            btRecord.Location = new Point(47, 8);
                            btRecord.Visible = true;
                            lbSnapResolution.Visible = lbSnapExtension.Visible = cbStilRes.Visible = cbSnapFileExt.Visible = false;
                            pnMirrorFlip.Visible = btClockwise.Visible = btCounterclockwise.Visible = false;
                            btFOcr.Visible = btContinueCam.Visible = false;
                            gbScanLed.Visible = false;
                            break;
                    }

                }
                else
                {
                    // Each later check tests the ID currently in dwVPidVid, and only a result of 0
                    // moves to the next candidate; when a device answers nonzero, every later
                    // check retests that same ID, so, if it answers the same way, it stays. If all
                    // return 0, the last ID remains and the side effects of earlier steps pile up,
                    // such as the focus controls hidden at the 83009548 step.
                    dev.dwVPidVid = 82980866; //Micro Camera 2.0  0x04F23002
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009539; //Micro Camera 2.0  0x04F2A003
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;   //16:9 硬解决方案
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009538;   //960P HD Camera     0x04F2A002
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82980869; // Micro Camera2.0 0x04F23005
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82980874; // Micro Camera2.0 0x04F2300A
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82980870; // Micro Camera2.0 0x04F23006
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82984961; // Micro Camera2.0 0x04F24001
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    // Choosing this ID sets KoPaEyesee, turns off extended exposure and lowers the
                    // 16:9 limit to 1280x720.
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009772; // Micro Camera2.0 0x04F2A0EC
                        KoPaEyesee = true;
                        dev.bExExpSupported = false;
                        dev.Max16_9SnapWidth = 1280;
                        dev.Max16_9SnapHeight = 720;
                    }
                    
                    // These two candidates restore the settings the previous model changed.
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 0xC83460;//Micro Camera2.0 0x00C83460
                        KoPaEyesee = false;
                        dev.bExExpSupported = true;
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;

                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        // This candidate changes nothing else, so it keeps the flags and 1920x1080
                        // sizes set by the step above.
                        dev.dwVPidVid = 0xC83370;//Micro Camera2.0 0x00C83370
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82980872; // VM4-0024 br65 Micro Camera2.0 0x04F23008
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 82980868; // VM4-1002 br63 Micro Camera2.0 0x04F23004
                        dev.Max16_9SnapWidth = 1920;
                        dev.Max16_9SnapHeight = 1080;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        // Besides the smaller 16:9 limit, this candidate hides the focus controls
                        // and scan LED group, and later candidates do not show them again.
                        dev.dwVPidVid = 83009548; // subMicro Camera2.0 0x04F2A00C
                        cbAutoFocus.Visible = oButton1.Visible = oButton2.Visible = tbFocus.Visible = txtFocusControl.Visible = false;
                        gbScanLed.Visible = false;
                        dev.Max16_9SnapWidth = 1280;
                        dev.Max16_9SnapHeight = 720;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009549; // subMicro Camera2.0HD 0x04F2A00D
                        dev.Max16_9SnapWidth = 1280;
                        dev.Max16_9SnapHeight = 720;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009550; //subMicro Camera2.0HD 0x04F2A00E
                        dev.Max16_9SnapWidth = 1280;
                        dev.Max16_9SnapHeight = 720;
                    }
                    if (oDshow.oDshow_CheckDevice(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2) == 0)
                    {
                        dev.dwVPidVid = 83009543; //subMicroCamera2.0HD 0x04F2A007
                        dev.Max16_9SnapWidth = 1280;
                        dev.Max16_9SnapHeight = 720;
                    }
                }
            }

            // Video is drawn into pbScan, with pnScanClient's client area as the region.
            dev.hwndVideo = pbScan.Handle;
            dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;
            dev.rcRgn = pnScanClient.ClientRectangle;
            if (dev.ViewMode == oDshow.VIEW_MODE.ViewImageMode_User)
            {
                dev.rcDest = pbScan.ClientRectangle;
            }
            //
            dev.guidCurPreviewFormat = oDshow.guidMediaType_MJPG;
            // Preview starts at MJPG 2592x1944, equal to the 4:3 snapshot maximum, and is set
            // before GetDefaultProp runs.
            dev.lCurPreviewWidth = 2592;
            dev.lCurPreviewHeight = 1944;
            GetDefaultProp();
            dev.guidCurStillFormat = oDshow.guidMediaType_MJPG;
            dev.lCurStillWidth = 2592;
            dev.lCurStillHeight = 1944;
            dev.szSnapFileExt = ".jpg";
            // Snapshots go to folder 0 (picture) and recordings to folder 2 (video) as set by
            // InitSoftware; snapshot path and record name start null.
            dev.szSnapFileDir = doc.FileDirs[0];
            dev.szSnapFilePath = null;
            dev.szRecordFileDir = doc.FileDirs[2];
            dev.szRecordFileName = null;
            dev.szRecordFileExt = ".avi";
        }

        /// <summary>
        /// Handler for the one-shot StartSuccess timer: if preview finished, the timer is disposed;
        /// otherwise the DLL is silently unregistered until its CLSID key is gone and the process
        /// then exits.
        /// </summary>
        public void startsuccess(object source, System.Timers.ElapsedEventArgs e)//判断预览的结果
        {
            if (bFinisedPreview == true)
            {
                StartSuccess.Dispose();
            }
            else
            {
                RegistryKey CLSIDpath = null;

                do
                {
                    // Each /u run is awaited before the key is checked; the loop ends only when
                    // OpenSubKey returns null.
                    System.Diagnostics.Process.Start("regsvr32.exe", "/u /s \"" + Application.StartupPath + "\\WirelessCam.dll\"").WaitForExit();

                    CLSIDpath = Registry.ClassesRoot.OpenSubKey(@"CLSID\{C88BC18a-0C98-469A-ABC7-E0A8D2B5C308}\");
                } while (CLSIDpath != null);
                // Ends the whole process with exit code 0 without closing the form through its
                // normal path.
                System.Environment.Exit(0);


            }

        }
    }
}
