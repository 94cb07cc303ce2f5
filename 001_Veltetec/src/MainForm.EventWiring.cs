/*
 * Attaches MainForm's handler methods to the events of its controls, all inside the single method
 * EventDeclare. The controls include menus, the tab control, combo boxes, sliders, check boxes,
 * radio buttons, buttons, a timer, the scan picture box, list and tree views, a print document and
 * four AxKoDrawLib drawing panels. Each line only appends a delegate to an event's invocation
 * list, so no handler runs here; a handler first runs when its control later raises that event.
 * The handler bodies live in other parts of the partial class, and two groups of radio buttons
 * share one handler that receives the raising control as sender. Every referenced control must
 * already exist when EventDeclare runs, and running it a second time would make each handler fire
 * twice per event.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Mail;
using System.Messaging;

using AxKoDrawLib;

namespace Veltetec {
    public partial class MainForm : System.Windows.Forms.Form {
    #region System.Windows.Forms.Control計跤軞腔徹楷啥⻌
        /// <summary>
        /// Every subscription uses +=, which adds to the event rather than replacing what is there,
        /// and nothing in this method removes a handler with -=. So if this method ran twice on the
        /// same form, one click would run its handler twice. Each this.x control field must be
        /// non-null when this runs; the first null one throws NullReferenceException, and every
        /// line after it is skipped, which leaves the rest of the UI without handlers.
        /// </summary>
        private void EventDeclare() {
            #region 褐離辣熬 蛛蝙靡

            #region 覃翹
            // Each line targets a different control or a different event, and no control event is
            // subscribed twice. Reordering lines within either group therefore does not change
            // when or how often any handler runs.
            this.mnSetting.Click += new System.EventHandler(this.mnSetting_Click);
            // Selecting and Deselecting are cancellable: their handlers get a
            // TabControlCancelEventArgs and can set Cancel to keep the current tab. Windows Forms
            // raises Deselecting for the old tab before Selecting for the new one.
            // SelectedIndexChanged, wired on this line, follows only when neither of those was
            // cancelled.
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            this.tabMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMain_Selecting);
            this.tabMain.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabMain_Deselecting);
            // ComboBox.SelectedIndexChanged fires for any change of SelectedIndex, including
            // assignments from code, not only user picks. Filling, clearing or resetting
            // cbScanVideoRes or cbStilRes from code will therefore call OnChangePreviewMediaType
            // or cbStilRes_SelectedIndexChanged.
            this.cbScanVideoRes.SelectedIndexChanged += new System.EventHandler(this.OnChangePreviewMediaType);
            this.cbStilRes.SelectedIndexChanged += new System.EventHandler(this.cbStilRes_SelectedIndexChanged);
            this.obtTrigAutoFocus.Click += new System.EventHandler(this.obtTrigAutoFocus_Click);
            // TrackBar.Scroll is raised only when the user moves the slider with the mouse or
            // keyboard. It is not raised when Value is assigned in code, so setting tbFocus.Value
            // programmatically never reaches tbFocus_Scroll. The same holds for every Scroll
            // subscription in this method.
            this.tbFocus.Scroll += new System.EventHandler(this.tbFocus_Scroll);
            this.btContinueFocus.Click += new System.EventHandler(this.btContinueFocus_Click);
            // CheckedChanged, unlike Scroll, also fires when Checked is set from code. Assigning
            // cbAutoFocus, ckExp, ckWB, cbColorCurves or cbTextAdd in code will run its handler
            // just as a user click would.
            this.cbAutoFocus.CheckedChanged += new System.EventHandler(this.cbAutoFocus_CheckedChanged);
            // Exposure, white balance, colour curves and text each pair a check box with a slider,
            // and the two are wired to separate handlers. Either handler of a pair can run without
            // the other, in whichever order the user touches the controls.
            this.tbExp.Scroll += new System.EventHandler(this.tbExp_Scroll);
            this.ckExp.CheckedChanged += new System.EventHandler(this.ckExp_CheckedChanged);
            this.ckWB.CheckedChanged += new System.EventHandler(this.ckWB_CheckedChanged);
            this.tbWB.Scroll += new System.EventHandler(this.tbWB_Scroll);
            this.tbBrightness.Scroll += new System.EventHandler(this.tbBrightness_Scroll);
            this.tbSaturation.Scroll += new System.EventHandler(this.tbSaturation_Scroll);
            this.tbContrast.Scroll += new System.EventHandler(this.tbContrast_Scroll);
            this.cbColorCurves.CheckedChanged += new System.EventHandler(this.cbColorCurves_CheckedChanged);
            this.tbColorCurves.Scroll += new System.EventHandler(this.tbColorCurves_Scroll);
            this.cbTextAdd.CheckedChanged += new System.EventHandler(this.cbTextAdd_CheckedChanged);
            this.tbTextAdd.Scroll += new System.EventHandler(this.tbTextAdd_Scroll);
            this.tbGain.Scroll += new System.EventHandler(this.tbGain_Scroll);
            this.tbBacklightComp.Scroll += new System.EventHandler(this.tbBacklightComp_Scroll);
            this.btDefaultVideoProp.Click += new System.EventHandler(this.btDefaultVideoProp_Click);
            // The twenty-four buttons oButton1 to oButton24 each get their own handler with the
            // matching number, with no loop and no shared handler. Adding or removing one of these
            // buttons means changing both a line here and the handler method with that number.
            this.oButton1.Click += new System.EventHandler(this.oButton1_Click);
            this.oButton2.Click += new System.EventHandler(this.oButton2_Click);
            this.oButton3.Click += new System.EventHandler(this.oButton3_Click);
            this.oButton4.Click += new System.EventHandler(this.oButton4_Click);
            this.oButton5.Click += new System.EventHandler(this.oButton5_Click);
            this.oButton6.Click += new System.EventHandler(this.oButton6_Click);
            this.oButton7.Click += new System.EventHandler(this.oButton7_Click);
            this.oButton8.Click += new System.EventHandler(this.oButton8_Click);
            this.oButton9.Click += new System.EventHandler(this.oButton9_Click);
            this.oButton10.Click += new System.EventHandler(this.oButton10_Click);
            this.oButton11.Click += new System.EventHandler(this.oButton11_Click);
            this.oButton12.Click += new System.EventHandler(this.oButton12_Click);
            this.oButton13.Click += new System.EventHandler(this.oButton13_Click);
            this.oButton14.Click += new System.EventHandler(this.oButton14_Click);
            this.oButton15.Click += new System.EventHandler(this.oButton15_Click);
            this.oButton16.Click += new System.EventHandler(this.oButton16_Click);
            this.oButton17.Click += new System.EventHandler(this.oButton17_Click);
            this.oButton18.Click += new System.EventHandler(this.oButton18_Click);
            this.oButton19.Click += new System.EventHandler(this.oButton19_Click);
            this.oButton20.Click += new System.EventHandler(this.oButton20_Click);
            this.oButton21.Click += new System.EventHandler(this.oButton21_Click);
            this.oButton22.Click += new System.EventHandler(this.oButton22_Click);
            this.oButton23.Click += new System.EventHandler(this.oButton23_Click);
            this.oButton24.Click += new System.EventHandler(this.oButton24_Click);
            this.cbPowerline.SelectedIndexChanged += new System.EventHandler(this.cbPowerline_SelectedIndexChanged);
            // These five radio buttons share OnrdDspSettingModeChanged. When the checked button
            // changes, CheckedChanged fires on the button being unchecked and again on the one
            // being checked. So the handler runs twice per switch and can only tell the two calls
            // apart through sender and its Checked value.
            this.rdScanPhotoMode.CheckedChanged += new System.EventHandler(this.OnrdDspSettingModeChanged);
            this.rdScanFaceMode.CheckedChanged += new System.EventHandler(this.OnrdDspSettingModeChanged);
            this.rdScanTextMode.CheckedChanged += new System.EventHandler(this.OnrdDspSettingModeChanged);
            this.rdScanOCRMode.CheckedChanged += new System.EventHandler(this.OnrdDspSettingModeChanged);
            this.rdUserScannerMode.CheckedChanged += new System.EventHandler(this.OnrdDspSettingModeChanged);
            this.btSaveScannerMode.Click += new System.EventHandler(this.btSaveScannerMode_Click);
            this.tsmnAbout.Click += new System.EventHandler(this.tsmnAbout_Click);
            this.tsmnHelp.Click += new System.EventHandler(this.tsmnHelp_Click);
            // LED handling is spread over four separate subscriptions: btLedMinus, btLedPlus,
            // ckLedOn and tbLED. If a button handler changes tbLED.Value in code, that change does
            // not raise tbLED_Scroll, because Scroll reacts only to user movement.
            this.btLedMinus.Click += new System.EventHandler(this.btLedMinus_Click);
            this.btLedPlus.Click += new System.EventHandler(this.btLedPlus_Click);
            this.ckLedOn.CheckedChanged += new System.EventHandler(this.ckLedOn_CheckedChanged);
            this.tbLED.Scroll += new System.EventHandler(this.tbLED_Scroll);
            #endregion
            #region 猁覃翹
            // The rest of the wiring continues below in the same style. It covers the scan view,
            // file browsing, editing, drawing and the four document panels.
            this.btMirror.Click += new System.EventHandler(this.btMirror_Click);
            this.btFlip.Click += new System.EventHandler(this.btFlip_Click);
            this.btZoomOut.Click += new System.EventHandler(this.btZoomOut_Click);
            // tmrZoom.Tick is raised on the timer's own schedule rather than by user input.
            // tmrZoom_Tick can therefore run between calls to the zoom button and slider handlers
            // wired around it.
            this.tmrZoom.Tick += new System.EventHandler(this.tmrZoom_Tick);
            this.tbZoom.Scroll += new System.EventHandler(this.tbZoom_Scroll);
            this.btZoomIn.Click += new System.EventHandler(this.btZoomIn_Click);
            this.btSnap.Click += new System.EventHandler(this.btSnap_Click);
            this.cbSnapFileExt.SelectedIndexChanged += new System.EventHandler(this.cbSnapFileType_SelectedIndexChanged);
            this.btFOcr.Click += new System.EventHandler(this.btFOcr_Click);
            this.btActualSize.Click += new System.EventHandler(this.btActualSize_Click);
            this.btAdaptSize.Click += new System.EventHandler(this.btAdaptSize_Click);
            this.btFullScreen.Click += new System.EventHandler(this.btFullScreen_Click);
            // The mnRightEx menu items reach actual size, adapt size, adapt width and quit through
            // their own handler methods, separate from the btActualSize, btAdaptSize and
            // btAdapWidth button handlers. A menu route and its button route only behave alike as
            // long as those handler bodies keep them so.
            this.mnRightExActualSize.Click += new System.EventHandler(this.mnRightExActualSize_Click);
            this.mnRightExAdaptSize.Click += new System.EventHandler(this.mnRightExAdaptSize_Click);
            this.mnRightExQuit.Click += new System.EventHandler(this.mnRightExQuit_Click);
            this.mnRightExAdaptWidth.Click += new System.EventHandler(this.mnRightExAdaptWidth_Click);
            // MouseDown, MouseMove and MouseUp on pbScan together form a press, drag and release
            // sequence. MouseMove is raised whether or not a button is held, so pbScan_MouseMove
            // also runs on plain hovering. After MouseDown the control captures the mouse, so
            // pbScan_MouseUp is still called when the button is released outside the picture box.
            this.pbScan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbScan_MouseDown);
            this.pbScan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbScan_MouseUp);
            this.pbScan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbScan_MouseMove);
            // Resize fires each time pnScanClient's size changes, whatever the cause. That
            // includes window resizing and layout passes as well as size changes made in code.
            this.pnScanClient.Resize += new System.EventHandler(this.pnScanClient_Resize);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            // Only the double click of lvDoc is handled. MouseEventArgs carries the button and
            // position, so lvDoc_MouseDoubleClick can tell a left double click from a right one.
            this.lvDoc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDoc_MouseDoubleClick);
            // As with the combo boxes in the first group, this selection handler also runs when
            // SelectedIndex is set from code, such as while the filter list is being filled.
            this.cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);
            this.btSlideshow.Click += new System.EventHandler(this.btSlideshow_Click);
            this.btAdapWidth.Click += new System.EventHandler(this.btAdapWidth_Click);
            // Each of the seven language menu items has a dedicated handler. No shared handler
            // picks the language from sender, so adding a language needs a new item, a new handler
            // and a new line here.
            this.tsmnChinesePRC.Click += new System.EventHandler(this.tsmnChinesePRC_Click);
            this.tsmnChineseTai.Click += new System.EventHandler(this.tsmnChineseTai_Click);
            this.tsmnEgnlish.Click += new System.EventHandler(this.tsmnEgnlish_Click);
            this.tsmnJapanese.Click += new System.EventHandler(this.tsmnJapanese_Click);
            this.tsmnSweden.Click += new System.EventHandler(this.tsmnSweden_Click);
            this.tsmnDeutsch.Click += new System.EventHandler(this.tsmnDeutsch_Click);
            this.tsmnRussian.Click += new System.EventHandler(this.tsmnRussian_Click);
            // Opening is raised before mnRight is shown and is cancellable, so mnRight_Opening can
            // set Cancel to suppress the menu. Any Enabled or Visible changes it makes to the
            // mnRight items below take effect before the user can click them.
            this.mnRight.Opening += new System.ComponentModel.CancelEventHandler(this.mnRight_Opening);
            this.mnRightOpen.Click += new System.EventHandler(this.mnRightOpen_Click);
            this.mnRightOpenPath.Click += new System.EventHandler(this.mnRightOpenPath_Click);
            this.mnRightCut.Click += new System.EventHandler(this.mnRightCut_Click);
            this.mnRightCopy.Click += new System.EventHandler(this.mnRightCopy_Click);
            this.mnRightPaste.Click += new System.EventHandler(this.mnRightPaste_Click);
            this.mnRightDel.Click += new System.EventHandler(this.mnRightDel_Click);
            this.mnRightOCR.Click += new System.EventHandler(this.mnRightOCR_Click);
            this.mnRightEmail.Click += new System.EventHandler(this.mnRightEmail_Click);
            this.mnRightrefresh.Click += new System.EventHandler(this.mnRightrefresh_Click);
            this.mnRightPlay.Click += new System.EventHandler(this.mnRightPlay_Click);
            this.mnRightPause.Click += new System.EventHandler(this.mnRightPause_Click);
            this.mnRightStop.Click += new System.EventHandler(this.mnRightStop_Click);
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // obtEdit's click is wired to btEdit_Click. The handler name differs from the control
            // name, so search by the handler name when tracing this button.
            this.obtEdit.Click += new System.EventHandler(this.btEdit_Click);
            this.btCrop.Click += new System.EventHandler(this.btCrop_Click);
            this.btClip.Click += new System.EventHandler(this.btClip_Click);
            this.btCounterclockwise.Click += new System.EventHandler(this.btCounterclockwise_Click);
            this.btClockwise.Click += new System.EventHandler(this.btClockwise_Click);
            this.btSaveChangeFile.Click += new System.EventHandler(this.btSaveChangeFile_Click);
            this.mnDocDelete.Click += new System.EventHandler(this.mnDocDelete_Click);
            this.mnDocExport.Click += new System.EventHandler(this.mnDocExport_Click);
            this.mnDocOcr.Click += new System.EventHandler(this.mnDocOcr_Click);
            this.Print.Click += new System.EventHandler(this.Print_Click);
            this.PrintPreview.Click += new System.EventHandler(this.PrintPreview_Click);
            // printDt1 raises PrintPage once per page while printing or previewing, and the
            // handler draws that page on e.Graphics. Setting e.HasMorePages to true requests
            // another call for the next page; leaving it false ends the job after the current
            // page. Print, PrintPreview and PageSet are ordinary Click subscriptions.
            this.printDt1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDt1_PrintPage);
            this.PageSet.Click += new System.EventHandler(this.PageSet_Click);
            this.mnDocPdf.Click += new System.EventHandler(this.mnDocPdf_Click);
            this.btTexturePen.Click += new System.EventHandler(this.btTexturePen_Click);
            this.btBrush.Click += new System.EventHandler(this.btBrush_Click);
            this.btChalk.Click += new System.EventHandler(this.btChalk_Click);
            this.btChineseBrush.Click += new System.EventHandler(this.btChineseBrush_Click);
            this.btPen.Click += new System.EventHandler(this.btPen_Click);
            this.btPencil.Click += new System.EventHandler(this.btPencil_Click);
            this.btFill.Click += new System.EventHandler(this.btFill_Click);
            this.btStrokeOut.Click += new System.EventHandler(this.btStrokeOut_Click);
            this.btUpLayer.Click += new System.EventHandler(this.btUpLayer_Click);
            this.btDownLayer.Click += new System.EventHandler(this.btDownLayer_Click);
            // As with the scanner-mode radio buttons, these five share OnrdLineFontChanged. It is
            // called once for the button being unchecked and once for the newly checked one on
            // every switch.
            this.rbLineFontz.CheckedChanged += new System.EventHandler(this.OnrdLineFontChanged);
            this.rbLineFontx.CheckedChanged += new System.EventHandler(this.OnrdLineFontChanged);
            this.rbLineFontdz.CheckedChanged += new System.EventHandler(this.OnrdLineFontChanged);
            this.rbLineFontdx.CheckedChanged += new System.EventHandler(this.OnrdLineFontChanged);
            this.rbLineFontdsdz.CheckedChanged += new System.EventHandler(this.OnrdLineFontChanged);
            // Line width and transparency are set only through these sliders' Scroll events.
            // Values assigned to tbLWidth or tbTParent in code are not reported to their handlers.
            this.tbLWidth.Scroll += new System.EventHandler(this.tbLWidth_Scroll);
            this.tbTParent.Scroll += new System.EventHandler(this.tbTParent_Scroll);
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            this.btInsertTable.Click += new System.EventHandler(this.btInsertTable_Click);
            this.btInsertChart.Click += new System.EventHandler(this.btInsertChart_Click);
            this.btInsertVideo.Click += new System.EventHandler(this.btInsertVideo_Click);
            this.btInsertAudio.Click += new System.EventHandler(this.btInsertAudio_Click);
            this.btInsertFlash.Click += new System.EventHandler(this.btInsertFlash_Click);
            this.btInsertImage.Click += new System.EventHandler(this.btInsertImage_Click);
            this.btInsertText.Click += new System.EventHandler(this.btInsertText_Click);
            this.btTextColor.Click += new System.EventHandler(this.btTextColor_Click);
            this.btToolCapscr.Click += new System.EventHandler(this.btToolCapscr_Click);
            this.btToolCaparea.Click += new System.EventHandler(this.btToolCaparea_Click);
            this.btToolCaprect.Click += new System.EventHandler(this.btToolCaprect_Click);
            this.btToolCapwin.Click += new System.EventHandler(this.btToolCapwin_Click);
            this.btToolClock.Click += new System.EventHandler(this.btToolClock_Click);
            this.btToolKeyboard.Click += new System.EventHandler(this.btToolKeyboard_Click);
            this.btToolCalculator.Click += new System.EventHandler(this.btToolCalculator_Click);
            this.btToolRandom.Click += new System.EventHandler(this.btToolRandom_Click);
            this.btToolMagnifier.Click += new System.EventHandler(this.btToolMagnifier_Click);
            // Five erase buttons, thirteen effect buttons from btEfJitter to btEfdilate, and the
            // tool buttons that follow each map one to one onto a handler of the same name.
            this.btAllEarse.Click += new System.EventHandler(this.btAllEarse_Click);
            this.btCircleEarse.Click += new System.EventHandler(this.btCircleEarse_Click);
            this.btObjectEarse.Click += new System.EventHandler(this.btObjectEarse_Click);
            this.btAreaEarse.Click += new System.EventHandler(this.btAreaEarse_Click);
            this.btFreedomEarse.Click += new System.EventHandler(this.btFreedomEarse_Click);
            this.btEfJitter.Click += new System.EventHandler(this.btEfJitter_Click);
            this.btEfShadow.Click += new System.EventHandler(this.btEfShadow_Click);
            this.btEfGray.Click += new System.EventHandler(this.btEfGray_Click);
            this.btEfNegative.Click += new System.EventHandler(this.btEfNegative_Click);
            this.btEfThreshold.Click += new System.EventHandler(this.btEfThreshold_Click);
            this.btEfErode.Click += new System.EventHandler(this.btEfErode_Click);
            this.btEfEdge.Click += new System.EventHandler(this.btEfEdge_Click);
            this.btEfEmboss.Click += new System.EventHandler(this.btEfEmboss_Click);
            this.btEfBlur.Click += new System.EventHandler(this.btEfBlur_Click);
            this.btEfAddnoise.Click += new System.EventHandler(this.btEfAddnoise_Click);
            this.btEfRedeyeremove.Click += new System.EventHandler(this.btEfRedeyeremove_Click);
            this.btEfSharpen.Click += new System.EventHandler(this.btEfSharpen_Click);
            this.btEfdilate.Click += new System.EventHandler(this.btEfdilate_Click);
            this.btToolScreenemergence.Click += new System.EventHandler(this.btToolScreenemergence_Click);
            this.btToolSpotlight.Click += new System.EventHandler(this.btToolSpotlight_Click);
            this.btToolScreenbaffle.Click += new System.EventHandler(this.btToolScreenbaffle_Click);
            this.btToolBlankscreen.Click += new System.EventHandler(this.btToolBlankscreen_Click);
            this.btAbsEquations.Click += new System.EventHandler(this.btAbsEquations_Click);
            this.btLinearEquations.Click += new System.EventHandler(this.btLinearEquations_Click);
            this.btTool45triangle.Click += new System.EventHandler(this.btTool45triangle_Click);
            this.btTool30triangle.Click += new System.EventHandler(this.btTool30triangle_Click);
            this.btToolProtractor.Click += new System.EventHandler(this.btToolProtractor_Click);
            this.btToolCompasses.Click += new System.EventHandler(this.btToolCompasses_Click);
            this.btToolRuler.Click += new System.EventHandler(this.btToolRuler_Click);
            // Shape buttons from btLightning to btLine, twenty-nine in all, each have a dedicated
            // handler with the same name as the button.
            this.btLightning.Click += new System.EventHandler(this.btLightning_Click);
            this.btCross.Click += new System.EventHandler(this.btCross_Click);
            this.btInhibit.Click += new System.EventHandler(this.btInhibit_Click);
            this.btHeart.Click += new System.EventHandler(this.btHeart_Click);
            this.btFoldingAngle.Click += new System.EventHandler(this.btFoldingAngle_Click);
            this.btSmilingFace.Click += new System.EventHandler(this.btSmilingFace_Click);
            this.btMoon.Click += new System.EventHandler(this.btMoon_Click);
            this.btString.Click += new System.EventHandler(this.btString_Click);
            this.btHollowArc.Click += new System.EventHandler(this.btHollowArc_Click);
            this.btLingStation.Click += new System.EventHandler(this.btLingStation_Click);
            this.btCube.Click += new System.EventHandler(this.btCube_Click);
            this.btEllipse.Click += new System.EventHandler(this.btEllipse_Click);
            this.btCylinder.Click += new System.EventHandler(this.btCylinder_Click);
            this.btConcentriCircles.Click += new System.EventHandler(this.btConcentriCircles_Click);
            this.btRightTri.Click += new System.EventHandler(this.btRightTri_Click);
            this.btIsoscelesTri.Click += new System.EventHandler(this.btIsoscelesTri_Click);
            this.btERectangle.Click += new System.EventHandler(this.btERectangle_Click);
            this.btRhombus.Click += new System.EventHandler(this.btRhombus_Click);
            this.btRounded.Click += new System.EventHandler(this.btRounded_Click);
            this.btParallelogram.Click += new System.EventHandler(this.btParallelogram_Click);
            this.btRectangle.Click += new System.EventHandler(this.btRectangle_Click);
            this.btDArrowElbow.Click += new System.EventHandler(this.btDArrowElbow_Click);
            this.btElbow.Click += new System.EventHandler(this.btElbow_Click);
            this.btElbowArrow.Click += new System.EventHandler(this.btElbowArrow_Click);
            this.btCurveArrow.Click += new System.EventHandler(this.btCurveArrow_Click);
            this.btCurve.Click += new System.EventHandler(this.btCurve_Click);
            this.btLineArrow.Click += new System.EventHandler(this.btLineArrow_Click);
            this.btDArrowLine.Click += new System.EventHandler(this.btDArrowLine_Click);
            this.btLine.Click += new System.EventHandler(this.btLine_Click);
            // The ten measuring buttons from btCalcCenterDist to btCalcEllipse follow the same
            // one-button, one-handler pattern.
            this.btCalcCenterDist.Click += new System.EventHandler(this.btCalcCenterDist_Click);
            this.btCalcRound.Click += new System.EventHandler(this.btCalcRound_Click);
            this.btCalc4PtAngle.Click += new System.EventHandler(this.btCalc4PtAngle_Click);
            this.btCalcPolygon.Click += new System.EventHandler(this.btCalcPolygon_Click);
            this.btCalcAngle.Click += new System.EventHandler(this.btCalcAngle_Click);
            this.btCalcPie.Click += new System.EventHandler(this.btCalcPie_Click);
            this.btCalcFold.Click += new System.EventHandler(this.btCalcFold_Click);
            this.btCalcLine.Click += new System.EventHandler(this.btCalcLine_Click);
            this.btCalcRectangle.Click += new System.EventHandler(this.btCalcRectangle_Click);
            this.btCalcEllipse.Click += new System.EventHandler(this.btCalcEllipse_Click);
            // btDemarcate is a plain button click. The OnCreateDemarcate subscriptions further
            // down are separate events raised by the AxKoDrawLib panels themselves.
            this.btDemarcate.Click += new System.EventHandler(this.btDemarcate_Click);
            this.btSelectobject.Click += new System.EventHandler(this.btSelectobject_Click);
            this.btUndo.Click += new System.EventHandler(this.btRedo_Click);
            this.btRedo.Click += new System.EventHandler(this.btUndo_Click);
            // The thirteen document buttons from btDocNew to btDocRecord each call a handler named
            // after the button.
            this.btDocNew.Click += new System.EventHandler(this.btDocNew_Click);
            this.btDocOCR.Click += new System.EventHandler(this.btDocOCR_Click);
            this.btDocOpen.Click += new System.EventHandler(this.btDocOpen_Click);
            this.btDocPDF.Click += new System.EventHandler(this.btDocPDF_Click);
            this.btDocDel.Click += new System.EventHandler(this.btDocDel_Click);
            this.btDocExP.Click += new System.EventHandler(this.btDocExP_Click);
            this.btDocCut.Click += new System.EventHandler(this.btDocCut_Click);
            this.btDocPaste.Click += new System.EventHandler(this.btDocPaste_Click);
            this.btDocCopy.Click += new System.EventHandler(this.btDocCopy_Click);
            this.btDocPrint.Click += new System.EventHandler(this.btDocPrint_Click);
            this.btDocSave.Click += new System.EventHandler(this.btDocSave_Click);
            this.btSendEmail.Click += new System.EventHandler(this.btSendEmail_Click);
            this.btDocRecord.Click += new System.EventHandler(this.btDocRecord_Click);
            this.obtScreenSyn.Click += new System.EventHandler(this.obtScreenSyn_Click);
            this.oBt4Screen.Click += new System.EventHandler(this.oBt4Screen_Click);
            this.oBtn2Screen.Click += new System.EventHandler(this.oBtn2Screen_Click);
            this.oBtn1Screen.Click += new System.EventHandler(this.oBtn1Screen_Click);
            // pnDoc1 to pnDoc4 are AxKoDrawLib ActiveX wrapper controls, and every panel event
            // gets its own per-panel handler rather than one handler using sender. Nine events are
            // wired for all four panels: OnBeginCapture, OnFinishedCapture, OnLButtonDown,
            // OnRButtonUP, OnCanvasMoving, PreviewKeyDown, OnZoomChanged, OnCreateDemarcate and
            // OnAddCalcEntity. A change meant for every panel therefore has to be made in four
            // methods.
            this.pnDoc1.OnBeginCapture += new AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEventHandler(this.pnDoc1_OnBeginCapture);
            this.pnDoc1.OnFinishedCapture += new AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEventHandler(this.pnDoc1_OnFinishedCapture);
            this.pnDoc2.OnBeginCapture += new AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEventHandler(this.pnDoc2_OnBeginCapture);
            this.pnDoc2.OnFinishedCapture += new AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEventHandler(this.pnDoc2_OnFinishedCapture);
            this.pnDoc3.OnBeginCapture += new AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEventHandler(this.pnDoc3_OnBeginCapture);
            this.pnDoc3.OnFinishedCapture += new AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEventHandler(this.pnDoc3_OnFinishedCapture);
            this.pnDoc4.OnBeginCapture += new AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEventHandler(this.pnDoc4_OnBeginCapture);
            this.pnDoc4.OnFinishedCapture += new AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEventHandler(this.pnDoc4_OnFinishedCapture);
            // Each AxKoDrawLib delegate type fixes its handler's signature, including the
            // library's event-argument class for that event. A handler whose parameters do not
            // match the delegate named on its line will not compile.
            this.pnDoc1.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc1_OnLButtonDown);
            this.pnDoc2.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc2_OnLButtonDown);
            this.pnDoc3.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc3_OnLButtonDown);
            this.pnDoc4.OnLButtonDown += new AxKoDrawLib._DKoDrawEvents_OnLButtonDownEventHandler(this.pnDoc4_OnLButtonDown);
            this.pnDoc1.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc1_OnRButtonUP);
            this.pnDoc2.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc2_OnRButtonUP);
            this.pnDoc3.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc3_OnRButtonUP);
            this.pnDoc4.OnRButtonUP += new AxKoDrawLib._DKoDrawEvents_OnRButtonUPEventHandler(this.pnDoc4_OnRButtonUP);
            // The panels appear in the order 1, 3, 2, 4 here and 4, 3, 2, 1 in the zoom block.
            // Each line subscribes a different panel's event, so this ordering has no effect on
            // when any handler runs.
            this.pnDoc1.OnCanvasMoving += new AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEventHandler(this.pnDoc1_OnCanvasMoving);
            this.pnDoc3.OnCanvasMoving += new AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEventHandler(this.pnDoc3_OnCanvasMoving);
            this.pnDoc2.OnCanvasMoving += new AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEventHandler(this.pnDoc2_OnCanvasMoving);
            this.pnDoc4.OnCanvasMoving += new AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEventHandler(this.pnDoc4_OnCanvasMoving);
            // PreviewKeyDown is the standard Windows Forms event, raised before KeyDown. Its
            // handler can set e.IsInputKey so that keys such as the arrows or Tab reach the panel
            // as input instead of moving focus to another control.
            this.pnDoc1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc1_PreviewKeyDown);
            this.pnDoc2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc2_PreviewKeyDown);
            this.pnDoc3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc3_PreviewKeyDown);
            this.pnDoc4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnDoc4_PreviewKeyDown);
            this.pnDoc4.OnZoomChanged += new AxKoDrawLib._DKoDrawEvents_OnZoomChangedEventHandler(this.pnDoc4_OnZoomChanged);
            this.pnDoc3.OnZoomChanged += new AxKoDrawLib._DKoDrawEvents_OnZoomChangedEventHandler(this.pnDoc3_OnZoomChanged);
            this.pnDoc2.OnZoomChanged += new AxKoDrawLib._DKoDrawEvents_OnZoomChangedEventHandler(this.pnDoc2_OnZoomChanged);
            this.pnDoc1.OnZoomChanged += new AxKoDrawLib._DKoDrawEvents_OnZoomChangedEventHandler(this.pnDoc1_OnZoomChanged);
            this.pnDoc1.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc1_OnCreateDemarcate);
            this.pnDoc2.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc2_OnCreateDemarcate);
            this.pnDoc3.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc3_OnCreateDemarcate);
            this.pnDoc4.OnCreateDemarcate += new AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEventHandler(this.pnDoc4_OnCreateDemarcate);
            this.pnDoc1.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc1_OnAddCalcEntity);
            this.pnDoc2.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc2_OnAddCalcEntity);
            this.pnDoc3.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc3_OnAddCalcEntity);
            this.pnDoc4.OnAddCalcEntity += new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEventHandler(this.pnDoc4_OnAddCalcEntity);
            // Unlike tbColorCurves and tbTextAdd in the first group, these two sliders have no
            // paired check box subscription. Like every Scroll event here, they react only to user
            // movement.
            this.tbDocColorCurves.Scroll += new System.EventHandler(this.tbDocColorCurves_Scroll);
            this.tbDocTextadd.Scroll += new System.EventHandler(this.tbDocTextadd_Scroll);
            // Both node click events are wired. A double click raises NodeMouseClick for the first
            // click before NodeMouseDoubleClick, so tvFileRes_NodeMouseClick runs on the way to
            // the double-click handler. NodeMouseClick also fires for right clicks, with the
            // button in e.Button and the clicked node in e.Node.
            this.tvFileRes.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFileRes_NodeMouseClick);
            this.tvFileRes.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFileRes_NodeMouseDoubleClick);
            #endregion
            #endregion
        }

    #endregion


    }
}
