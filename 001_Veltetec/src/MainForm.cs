/*
 * Builds the main window: creates its menus, tabs, buttons and four drawing controls, suspends
 * their layout, sets the first controls' properties, then calls InitializeComponentPart2 through
 * Part7 in order.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;

using System.Resources;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using AxKoDrawLib;
using KoDrawLib;
using Veltetec.oComponent2;
namespace Veltetec {
    public partial class MainForm : System.Windows.Forms.Form {
          /// <summary>
          /// All control fields are created before any layout is suspended or any property is set,
          /// so later assignments can refer to any control.
          /// </summary>
          private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mnRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightOpenPath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightOCR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRightrefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.printDt1 = new System.Drawing.Printing.PrintDocument();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.lvDoc = new System.Windows.Forms.ListView();
            this.header1 = new System.Windows.Forms.ColumnHeader();
            this.header2 = new System.Windows.Forms.ColumnHeader();
            this.header3 = new System.Windows.Forms.ColumnHeader();
            this.header4 = new System.Windows.Forms.ColumnHeader();
            this.header5 = new System.Windows.Forms.ColumnHeader();
            this.cbFileTypeFilter = new System.Windows.Forms.ComboBox();
            this.tabpDoc = new System.Windows.Forms.TabPage();
            this.btSelectobject = new Veltetec.oComponent2.oCheckButton();
            this.btRedo = new Veltetec.oComponent2.oButton();
            this.btUndo = new Veltetec.oComponent2.oButton();
            this.btCopy = new Veltetec.oComponent2.oButton();
            this.obtEdit = new Veltetec.oComponent2.oButton();
            this.btSaveChangeFile = new Veltetec.oComponent2.oButton();
            this.tabDEdit = new System.Windows.Forms.TabControl();
            this.tbPDraw = new System.Windows.Forms.TabPage();
            this.btDownLayer = new Veltetec.oComponent2.oButton();
            this.btUpLayer = new Veltetec.oComponent2.oButton();
            this.pnDrawBoundary = new System.Windows.Forms.Panel();
            this.btFill = new Veltetec.oComponent2.oCheckButton();
            this.btStrokeOut = new Veltetec.oComponent2.oCheckButton();
            this.btTexturePen = new Veltetec.oComponent2.oCheckButton();
            this.btBrush = new Veltetec.oComponent2.oCheckButton();
            this.btChalk = new Veltetec.oComponent2.oCheckButton();
            this.btChineseBrush = new Veltetec.oComponent2.oCheckButton();
            this.btPen = new Veltetec.oComponent2.oCheckButton();
            this.btPencil = new Veltetec.oComponent2.oCheckButton();
            this.tbPShape = new System.Windows.Forms.TabPage();
            this.btTool45triangle = new Veltetec.oComponent2.oButton();
            this.pnDSharpBdary3 = new System.Windows.Forms.Panel();
            this.pnDSharpBdary2 = new System.Windows.Forms.Panel();
            this.pnDSharpBdary1 = new System.Windows.Forms.Panel();
            this.btTool30triangle = new Veltetec.oComponent2.oButton();
            this.btToolCompasses = new Veltetec.oComponent2.oButton();
            this.btToolProtractor = new Veltetec.oComponent2.oButton();
            this.oCheckButton47 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton48 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton49 = new Veltetec.oComponent2.oCheckButton();
            this.btToolRuler = new Veltetec.oComponent2.oButton();
            this.oCheckButton50 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton51 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton52 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton53 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton54 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton57 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton58 = new Veltetec.oComponent2.oCheckButton();
            this.btCchapter = new Veltetec.oComponent2.oCheckButton();
            this.btMsubtitles = new Veltetec.oComponent2.oCheckButton();
            this.btSignature = new Veltetec.oComponent2.oCheckButton();
            this.btLightning = new Veltetec.oComponent2.oCheckButton();
            this.btCross = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton20 = new Veltetec.oComponent2.oCheckButton();
            this.btAbsEquations = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton32 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton33 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton34 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton35 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton36 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton37 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton38 = new Veltetec.oComponent2.oCheckButton();
            this.btLinearEquations = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton40 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton41 = new Veltetec.oComponent2.oCheckButton();
            this.btHollowArc = new Veltetec.oComponent2.oCheckButton();
            this.btMoon = new Veltetec.oComponent2.oCheckButton();
            this.btLingStation = new Veltetec.oComponent2.oCheckButton();
            this.btString = new Veltetec.oComponent2.oCheckButton();
            this.btCylinder = new Veltetec.oComponent2.oCheckButton();
            this.btCube = new Veltetec.oComponent2.oCheckButton();
            this.btConcentriCircles = new Veltetec.oComponent2.oCheckButton();
            this.btEllipse = new Veltetec.oComponent2.oCheckButton();
            this.btRightTri = new Veltetec.oComponent2.oCheckButton();
            this.btERectangle = new Veltetec.oComponent2.oCheckButton();
            this.btIsoscelesTri = new Veltetec.oComponent2.oCheckButton();
            this.btParallelogram = new Veltetec.oComponent2.oCheckButton();
            this.btRhombus = new Veltetec.oComponent2.oCheckButton();
            this.btRectangle = new Veltetec.oComponent2.oCheckButton();
            this.btRounded = new Veltetec.oComponent2.oCheckButton();
            this.btElbowArrow = new Veltetec.oComponent2.oCheckButton();
            this.btDArrowElbow = new Veltetec.oComponent2.oCheckButton();
            this.btCurveArrow = new Veltetec.oComponent2.oCheckButton();
            this.btElbow = new Veltetec.oComponent2.oCheckButton();
            this.btFoldingAngle = new Veltetec.oComponent2.oCheckButton();
            this.btInhibit = new Veltetec.oComponent2.oCheckButton();
            this.btSmilingFace = new Veltetec.oComponent2.oCheckButton();
            this.btHeart = new Veltetec.oComponent2.oCheckButton();
            this.btDArrowLine = new Veltetec.oComponent2.oCheckButton();
            this.btCurve = new Veltetec.oComponent2.oCheckButton();
            this.btLine = new Veltetec.oComponent2.oCheckButton();
            this.btLineArrow = new Veltetec.oComponent2.oCheckButton();
            this.tbPErase = new System.Windows.Forms.TabPage();
            this.btAllEarse = new Veltetec.oComponent2.oButton();
            this.btObjectEarse = new Veltetec.oComponent2.oCheckButton();
            this.btAreaEarse = new Veltetec.oComponent2.oCheckButton();
            this.btFreedomEarse = new Veltetec.oComponent2.oCheckButton();
            this.btCircleEarse = new Veltetec.oComponent2.oCheckButton();
            this.tbPSet = new System.Windows.Forms.TabPage();
            this.tslinefont = new System.Windows.Forms.Label();
            this.rbLineFontdx = new System.Windows.Forms.RadioButton();
            this.rbLineFontdsdz = new System.Windows.Forms.RadioButton();
            this.rbLineFontdz = new System.Windows.Forms.RadioButton();
            this.rbLineFontx = new System.Windows.Forms.RadioButton();
            this.rbLineFontz = new System.Windows.Forms.RadioButton();
            this.cbSet = new Veltetec.oComponent2.ColorBox();
            this.pnDSBdary3 = new System.Windows.Forms.Panel();
            this.pnDSBdary1 = new System.Windows.Forms.Panel();
            this.pnDSBdary2 = new System.Windows.Forms.Panel();
            this.txtTParent = new System.Windows.Forms.TextBox();
            this.tbTParent = new System.Windows.Forms.TrackBar();
            this.lbTParent = new System.Windows.Forms.Label();
            this.lbcolor = new System.Windows.Forms.Label();
            this.txtLWidth = new System.Windows.Forms.TextBox();
            this.tbLWidth = new System.Windows.Forms.TrackBar();
            this.lbLWidth = new System.Windows.Forms.Label();
            this.btnColor = new Veltetec.oComponent2.oButton();
            this.tbPDirectory = new System.Windows.Forms.TabPage();
            this.tvFileRes = new System.Windows.Forms.TreeView();
            this.tbPInsert = new System.Windows.Forms.TabPage();
            this.btTextColor = new Veltetec.oComponent2.oButton();
            this.pnDIBdary1 = new System.Windows.Forms.Panel();
            this.pnDIBdary2 = new System.Windows.Forms.Panel();
            this.btInsertChart = new Veltetec.oComponent2.oCheckButton();
            this.btInsertAudio = new Veltetec.oComponent2.oCheckButton();
            this.btInsertTable = new Veltetec.oComponent2.oCheckButton();
            this.btInsertVideo = new Veltetec.oComponent2.oCheckButton();
            this.btInsertFlash = new Veltetec.oComponent2.oCheckButton();
            this.btInsertImage = new Veltetec.oComponent2.oCheckButton();
            this.btTextBold = new Veltetec.oComponent2.oCheckButton();
            this.btTextSlash = new Veltetec.oComponent2.oCheckButton();
            this.btTextULine = new Veltetec.oComponent2.oCheckButton();
            this.btTextAdd = new Veltetec.oComponent2.oCheckButton();
            this.btTextRed = new Veltetec.oComponent2.oCheckButton();
            this.btTextDelLine = new Veltetec.oComponent2.oCheckButton();
            this.btInsertText = new Veltetec.oComponent2.oCheckButton();
            this.tbPScreenvideo = new System.Windows.Forms.TabPage();
            this.btDocRecord = new Veltetec.oComponent2.oCheckButton();
            this.lbCrop = new System.Windows.Forms.Label();
            this.txtSetRotate = new System.Windows.Forms.TextBox();
            this.lbRotate = new System.Windows.Forms.Label();
            this.tbRotate = new System.Windows.Forms.TrackBar();
            this.hsRotate = new System.Windows.Forms.HScrollBar();
            this.lbClip = new System.Windows.Forms.Label();
            this.tbPTool = new System.Windows.Forms.TabPage();
            this.btToolMagnifier = new Veltetec.oComponent2.oButton();
            this.btToolClock = new Veltetec.oComponent2.oButton();
            this.btToolRandom = new Veltetec.oComponent2.oButton();
            this.btToolCalculator = new Veltetec.oComponent2.oButton();
            this.btToolKeyboard = new Veltetec.oComponent2.oButton();
            this.tbPMeasuring = new System.Windows.Forms.TabPage();
            this.btCalcParallelDist = new Veltetec.oComponent2.oCheckButton();
            this.pnDMBdary = new System.Windows.Forms.Panel();
            this.btCalcPolygon = new Veltetec.oComponent2.oCheckButton();
            this.btCalcEllipse = new Veltetec.oComponent2.oCheckButton();
            this.btCalcRound = new Veltetec.oComponent2.oCheckButton();
            this.btDemarcate = new Veltetec.oComponent2.oCheckButton();
            this.btCalcRectangle = new Veltetec.oComponent2.oCheckButton();
            this.btCalcFold = new Veltetec.oComponent2.oCheckButton();
            this.btCalcLine = new Veltetec.oComponent2.oCheckButton();
            this.btCalc4PtAngle = new Veltetec.oComponent2.oCheckButton();
            this.btCalcAngle = new Veltetec.oComponent2.oCheckButton();
            this.btCalcPie = new Veltetec.oComponent2.oCheckButton();
            this.btCalcCenterDist = new Veltetec.oComponent2.oCheckButton();
            this.tbPScreenshot = new System.Windows.Forms.TabPage();
            this.ckCapHide = new System.Windows.Forms.CheckBox();
            this.btToolCapscr = new Veltetec.oComponent2.oButton();
            this.btToolCapwin = new Veltetec.oComponent2.oButton();
            this.btClip = new Veltetec.oComponent2.oButton();
            this.btToolCaprect = new Veltetec.oComponent2.oButton();
            this.btCrop = new Veltetec.oComponent2.oButton();
            this.btToolCaparea = new Veltetec.oComponent2.oButton();
            this.tbPSlideshow = new System.Windows.Forms.TabPage();
            this.btToolSpotlight = new Veltetec.oComponent2.oCheckButton();
            this.btToolScreenbaffle = new Veltetec.oComponent2.oCheckButton();
            this.btToolScreenemergence = new Veltetec.oComponent2.oCheckButton();
            this.btToolBlankscreen = new Veltetec.oComponent2.oCheckButton();
            this.tbPEffect = new System.Windows.Forms.TabPage();
            this.lbTextAdd = new System.Windows.Forms.Label();
            this.lbColorCurves = new System.Windows.Forms.Label();
            this.oButton21 = new Veltetec.oComponent2.oButton();
            this.oButton22 = new Veltetec.oComponent2.oButton();
            this.tbDocTextadd = new System.Windows.Forms.TrackBar();
            this.btEfdilate = new Veltetec.oComponent2.oButton();
            this.btEfNegative = new Veltetec.oComponent2.oButton();
            this.btEfEdge = new Veltetec.oComponent2.oButton();
            this.btEfThreshold = new Veltetec.oComponent2.oButton();
            this.oButton23 = new Veltetec.oComponent2.oButton();
            this.btEfRedeyeremove = new Veltetec.oComponent2.oButton();
            this.oButton24 = new Veltetec.oComponent2.oButton();
            this.btEfGray = new Veltetec.oComponent2.oButton();
            this.tbDocColorCurves = new System.Windows.Forms.TrackBar();
            this.btEfSharpen = new Veltetec.oComponent2.oButton();
            this.btEfShadow = new Veltetec.oComponent2.oButton();
            this.btEfBlur = new Veltetec.oComponent2.oButton();
            this.btEfJitter = new Veltetec.oComponent2.oButton();
            this.btEfErode = new Veltetec.oComponent2.oButton();
            this.btEfEmboss = new Veltetec.oComponent2.oButton();
            this.btEfAddnoise = new Veltetec.oComponent2.oButton();
            this.pnScreenMode = new System.Windows.Forms.Panel();
            this.btAdapWidth = new Veltetec.oComponent2.oButton();
            this.btActualSize = new Veltetec.oComponent2.oButton();
            this.btAdaptSize = new Veltetec.oComponent2.oButton();
            this.btFullScreen = new Veltetec.oComponent2.oButton();
            this.tabpPreview = new System.Windows.Forms.TabPage();
            this.cbPowerline = new System.Windows.Forms.ComboBox();
            this.plEffectControl = new System.Windows.Forms.Panel();
            this.oButton19 = new Veltetec.oComponent2.oButton();
            this.oButton20 = new Veltetec.oComponent2.oButton();
            this.tbTextAdd = new System.Windows.Forms.TrackBar();
            this.cbTextAdd = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.oButton17 = new Veltetec.oComponent2.oButton();
            this.oButton18 = new Veltetec.oComponent2.oButton();
            this.oButton15 = new Veltetec.oComponent2.oButton();
            this.oButton16 = new Veltetec.oComponent2.oButton();
            this.oButton13 = new Veltetec.oComponent2.oButton();
            this.oButton14 = new Veltetec.oComponent2.oButton();
            this.tbBacklightComp = new System.Windows.Forms.TrackBar();
            this.tbGain = new System.Windows.Forms.TrackBar();
            this.tbColorCurves = new System.Windows.Forms.TrackBar();
            this.cbColorCurves = new System.Windows.Forms.CheckBox();
            this.lbAdPowerline = new System.Windows.Forms.Label();
            this.btDefaultVideoProp = new Veltetec.oComponent2.oButton();
            this.gbScanLed = new System.Windows.Forms.Panel();
            this.btLedMinus = new Veltetec.oComponent2.oButton();
            this.btLedPlus = new Veltetec.oComponent2.oButton();
            this.tbLED = new System.Windows.Forms.TrackBar();
            this.ckLedOn = new System.Windows.Forms.CheckBox();
            this.gbVideoProp = new System.Windows.Forms.Panel();
            this.oButton11 = new Veltetec.oComponent2.oButton();
            this.oButton3 = new Veltetec.oComponent2.oButton();
            this.oButton12 = new Veltetec.oComponent2.oButton();
            this.oButton4 = new Veltetec.oComponent2.oButton();
            this.oButton9 = new Veltetec.oComponent2.oButton();
            this.oButton1 = new Veltetec.oComponent2.oButton();
            this.oButton10 = new Veltetec.oComponent2.oButton();
            this.cbAutoFocus = new System.Windows.Forms.CheckBox();
            this.oButton7 = new Veltetec.oComponent2.oButton();
            this.oButton2 = new Veltetec.oComponent2.oButton();
            this.oButton8 = new Veltetec.oComponent2.oButton();
            this.oButton5 = new Veltetec.oComponent2.oButton();
            this.tbBrightness = new System.Windows.Forms.TrackBar();
            this.tbSaturation = new System.Windows.Forms.TrackBar();
            this.oButton6 = new Veltetec.oComponent2.oButton();
            this.lbScanBrightness = new System.Windows.Forms.Label();
            this.lbScanSaturation = new System.Windows.Forms.Label();
            this.tbContrast = new System.Windows.Forms.TrackBar();
            this.tbExp = new System.Windows.Forms.TrackBar();
            this.ckExp = new System.Windows.Forms.CheckBox();
            this.tbFocus = new System.Windows.Forms.TrackBar();
            this.tbWB = new System.Windows.Forms.TrackBar();
            this.lbScanContrast = new System.Windows.Forms.Label();
            this.ckWB = new System.Windows.Forms.CheckBox();
            this.lbScanLedOn = new System.Windows.Forms.Label();
            this.lbScanFocus = new System.Windows.Forms.Label();
            this.lbScanExp = new System.Windows.Forms.Label();
            this.lbScanWB = new System.Windows.Forms.Label();
            this.cbScanVideoRes = new System.Windows.Forms.ComboBox();
            this.lbVideoRes = new System.Windows.Forms.Label();
            this.gbScanMode = new System.Windows.Forms.Panel();
            this.btSaveScannerMode = new Veltetec.oComponent2.oButton();
            this.rdScanPhotoMode = new System.Windows.Forms.RadioButton();
            this.btContinueFocus = new Veltetec.oComponent2.oCheckButton();
            this.rdUserScannerMode = new System.Windows.Forms.RadioButton();
            this.rdScanOCRMode = new System.Windows.Forms.RadioButton();
            this.rdScanTextMode = new System.Windows.Forms.RadioButton();
            this.rdScanFaceMode = new System.Windows.Forms.RadioButton();
            this.obtTrigAutoFocus = new Veltetec.oComponent2.oButton();
            this.btProp = new System.Windows.Forms.Button();
            this.btResolution = new System.Windows.Forms.Button();
            this.pnStdTool2 = new System.Windows.Forms.Panel();
            this.pnScanshot = new System.Windows.Forms.Panel();
            this.btSnap = new Veltetec.oComponent2.oButton();
            this.btContinueCam = new Veltetec.oComponent2.oButton();
            this.btFOcr = new Veltetec.oComponent2.oButton();
            this.pbOCRwait = new System.Windows.Forms.PictureBox();
            this.obtScreenSyn = new Veltetec.oComponent2.oCheckButton();
            this.tbDRotate = new System.Windows.Forms.TrackBar();
            this.pnMirrorFlip = new System.Windows.Forms.Panel();
            this.btMirror = new Veltetec.oComponent2.oButton();
            this.btFlip = new Veltetec.oComponent2.oButton();
            this.pnScreenSplit = new System.Windows.Forms.Panel();
            this.oBt4Screen = new Veltetec.oComponent2.oCheckButton();
            this.oBtn2Screen = new Veltetec.oComponent2.oCheckButton();
            this.oBtn1Screen = new Veltetec.oComponent2.oCheckButton();
            this.btRecord = new Veltetec.oComponent2.oCheckButton();
            this.pnZoom = new System.Windows.Forms.Panel();
            this.btZoomOut = new Veltetec.oComponent2.oButton();
            this.btZoomIn = new Veltetec.oComponent2.oButton();
            this.btClockwise = new Veltetec.oComponent2.oButton();
            this.btCounterclockwise = new Veltetec.oComponent2.oButton();
            this.pnScanClient = new System.Windows.Forms.Panel();
            this.lbRecordTime = new System.Windows.Forms.Label();
            this.pbScan = new System.Windows.Forms.PictureBox();
            this.mnDoc = new System.Windows.Forms.MenuStrip();
            this.mnDocDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDocExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDocPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDocPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.Print = new System.Windows.Forms.ToolStripMenuItem();
            this.PageSet = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDocOcr = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabpRecord = new System.Windows.Forms.TabPage();
            this.pbRecord = new System.Windows.Forms.PictureBox();
            this.cbStilRes = new System.Windows.Forms.ComboBox();
            this.lbSnapResolution = new System.Windows.Forms.Label();
            this.cbSnapFileExt = new System.Windows.Forms.ComboBox();
            this.lbSnapExtension = new System.Windows.Forms.Label();
            this.pnSnap = new System.Windows.Forms.Panel();
            this.pnPosition = new System.Windows.Forms.Panel();
            this.btPicLast = new Veltetec.oComponent2.oButton();
            this.btPicNext = new Veltetec.oComponent2.oButton();
            this.pnStdTool = new System.Windows.Forms.Panel();
            this.btDocNew = new Veltetec.oComponent2.oButton();
            this.btSendEmail = new Veltetec.oComponent2.oButton();
            this.btDocDel = new Veltetec.oComponent2.oButton();
            this.btDocExP = new Veltetec.oComponent2.oButton();
            this.btDocOCR = new Veltetec.oComponent2.oButton();
            this.btDocPDF = new Veltetec.oComponent2.oButton();
            this.btDocPrint = new Veltetec.oComponent2.oButton();
            this.btDocPaste = new Veltetec.oComponent2.oButton();
            this.btDocCut = new Veltetec.oComponent2.oButton();
            this.btDocCopy = new Veltetec.oComponent2.oButton();
            this.btDocSave = new Veltetec.oComponent2.oButton();
            this.btDocOpen = new Veltetec.oComponent2.oButton();
            this.pnFileTypeFilterView = new System.Windows.Forms.Panel();
            this.btListView = new Veltetec.oComponent2.oCheckButton();
            this.btSlideshow = new Veltetec.oComponent2.oCheckButton();
            this.btIconView = new Veltetec.oComponent2.oCheckButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tmrZoom = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.mnRightEx = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightExActualSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightExAdaptWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightExAdaptSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightExQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightSlideshow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnRightPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightPause = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRightStop = new System.Windows.Forms.ToolStripMenuItem();
            this.oCheckButton1 = new Veltetec.oComponent2.oCheckButton();
            this.oCheckButton2 = new Veltetec.oComponent2.oCheckButton();
            this.mnGlobaSet = new System.Windows.Forms.MenuStrip();
            this.mnAdVancedSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnChinesePRC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnChineseTai = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnEgnlish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnJapanese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnSweden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnDeutsch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnRussian = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pnTopTool = new System.Windows.Forms.Panel();
            this.pnDoc1 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc2 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc3 = new AxKoDrawLib.AxKoDraw();
            this.pnDoc4 = new AxKoDrawLib.AxKoDraw();
            this.mnRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.tabpDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obtEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSaveChangeFile)).BeginInit();
            this.tabDEdit.SuspendLayout();
            this.tbPDraw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btDownLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btUpLayer)).BeginInit();
            this.tbPShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btTool45triangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btTool30triangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCompasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolProtractor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolRuler)).BeginInit();
            this.tbPErase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btAllEarse)).BeginInit();
            this.tbPSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTParent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnColor)).BeginInit();
            this.tbPDirectory.SuspendLayout();
            this.tbPInsert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btTextColor)).BeginInit();
            this.tbPScreenvideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotate)).BeginInit();
            this.tbPTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btToolMagnifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolRandom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCalculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolKeyboard)).BeginInit();
            this.tbPMeasuring.SuspendLayout();
            this.tbPScreenshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCapscr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCapwin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCaprect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCrop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btToolCaparea)).BeginInit();
            this.tbPSlideshow.SuspendLayout();
            this.tbPEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oButton21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocTextadd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfdilate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfNegative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfRedeyeremove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocColorCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfSharpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfBlur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfJitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfErode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfEmboss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEfAddnoise)).BeginInit();
            this.pnScreenMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btAdapWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btActualSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAdaptSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFullScreen)).BeginInit();
            this.tabpPreview.SuspendLayout();
            this.plEffectControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oButton19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBacklightComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDefaultVideoProp)).BeginInit();
            this.gbScanLed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btLedMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLedPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLED)).BeginInit();
            this.gbVideoProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWB)).BeginInit();
            this.gbScanMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSaveScannerMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obtTrigAutoFocus)).BeginInit();
            this.pnStdTool2.SuspendLayout();
            this.pnScanshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSnap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btContinueCam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFOcr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOCRwait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDRotate)).BeginInit();
            this.pnMirrorFlip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btMirror)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btFlip)).BeginInit();
            this.pnScreenSplit.SuspendLayout();
            this.pnZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btClockwise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCounterclockwise)).BeginInit();
            this.pnScanClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbScan)).BeginInit();
            this.mnDoc.SuspendLayout();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRecord)).BeginInit();
            this.pnSnap.SuspendLayout();
            this.pnPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btPicLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btPicNext)).BeginInit();
            this.pnStdTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btDocNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSendEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocExP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDocOpen)).BeginInit();
            this.pnFileTypeFilterView.SuspendLayout();
            this.mnRightEx.SuspendLayout();
            this.mnRightSlideshow.SuspendLayout();
            this.mnGlobaSet.SuspendLayout();
            this.pnTopTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnDoc4)).BeginInit();
            this.SuspendLayout();
			
            // contextMenuStrip4:
            // 
                        this.mnRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                this.mnRightOpen,
                                                this.mnRightOpenPath,
                                                this.toolStripSeparator1,
                                                this.mnRightCut,
                                                this.mnRightCopy,
                                                this.mnRightPaste,
                                                this.toolStripSeparator2,
                                                this.mnRightDel,
                                                this.mnRightRename,
                                                this.mnRightOCR,
                                                this.mnRightEmail,
                                                this.toolStripSeparator3,
                                                this.mnRightrefresh});
                        this.mnRight.Name = "contextMenuStrip4";
                        this.mnRight.Size = new System.Drawing.Size(125, 242);
                        // 
                        // mnRightOpen
                        // 
                        this.mnRightOpen.Name = "mnRightOpen";
                        this.mnRightOpen.Size = new System.Drawing.Size(124, 22);
                        this.mnRightOpen.Text = "打开";
                        // 
                        // mnRightOpenPath
                        // 
                        this.mnRightOpenPath.Name = "mnRightOpenPath";
                        this.mnRightOpenPath.Size = new System.Drawing.Size(124, 22);
                        this.mnRightOpenPath.Text = "打开目录";
                        // 
                        // toolStripSeparator1
                        // 
                        this.toolStripSeparator1.Name = "toolStripSeparator1";
                        this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
                        // 
                        // mnRightCut
                        // 
                        this.mnRightCut.Name = "mnRightCut";
                        this.mnRightCut.Size = new System.Drawing.Size(124, 22);
                        this.mnRightCut.Text = "剪切";
                        this.mnRightCut.Visible = false;
                      
			// 
                        // mnRightCopy
                        // 
                        this.mnRightCopy.Name = "mnRightCopy";
                        this.mnRightCopy.Size = new System.Drawing.Size(124, 22);
                        this.mnRightCopy.Text = "复制";
                        // 
                        // mnRightPaste
                        // 
                        this.mnRightPaste.Name = "mnRightPaste";
                        this.mnRightPaste.Size = new System.Drawing.Size(124, 22);
                        this.mnRightPaste.Text = "粘贴";
                        // 
                        // toolStripSeparator2
                        // 
                        this.toolStripSeparator2.Name = "toolStripSeparator2";
                        this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
                        // 
                        // mnRightDel
                        // 
                        this.mnRightDel.Name = "mnRightDel";
                        this.mnRightDel.Size = new System.Drawing.Size(124, 22);
                        this.mnRightDel.Text = "删除";
                        // 
                        // mnRightRename
                        // 
                        this.mnRightRename.Name = "mnRightRename";
                        this.mnRightRename.Size = new System.Drawing.Size(124, 22);
                        this.mnRightRename.Text = "重命名";
                        this.mnRightRename.Click += new System.EventHandler(this.mnRightRename_Click);
                        // 
                        // mnRightOCR
                        // 
                        this.mnRightOCR.Name = "mnRightOCR";
                        this.mnRightOCR.Size = new System.Drawing.Size(124, 22);
                        this.mnRightOCR.Text = "OCR";
                        // 
                        // mnRightEmail
                        // 
                        this.mnRightEmail.Enabled = false;
                        this.mnRightEmail.Name = "mnRightEmail";
                        this.mnRightEmail.Size = new System.Drawing.Size(124, 22);
                        this.mnRightEmail.Text = "Email";
                        // 
                        // toolStripSeparator3
                        // 
                        this.toolStripSeparator3.Name = "toolStripSeparator3";
                        this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
                        // 
                        // mnRightrefresh
                        // 
                        this.mnRightrefresh.Enabled = false;
                        this.mnRightrefresh.Name = "mnRightrefresh";
                        this.mnRightrefresh.Size = new System.Drawing.Size(124, 22);
                        this.mnRightrefresh.Text = "刷新";
                        // 
                        // tbZoom
                        // 
                        this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
                        this.tbZoom.AutoSize = false;
                        this.tbZoom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                        this.tbZoom.LargeChange = 1;
                        this.tbZoom.Location = new System.Drawing.Point(47, 5);
                        this.tbZoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
                        this.tbZoom.Maximum = 6;
                        this.tbZoom.Name = "tbZoom";
                        this.tbZoom.Size = new System.Drawing.Size(114, 21);
                        this.tbZoom.TabIndex = 20;
                        this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
                        
			// 
                        // lvDoc
                        // 
                        this.lvDoc.BackColor = System.Drawing.Color.Black;
                        this.lvDoc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                this.header1,
                                                this.header2,
                                                this.header3,
                                                this.header4,
                                                this.header5});
                        this.lvDoc.ContextMenuStrip = this.mnRight;
                        this.lvDoc.Dock = System.Windows.Forms.DockStyle.Right;
                        this.lvDoc.LabelEdit = true;
                        this.lvDoc.Location = new System.Drawing.Point(837, 88);
                        this.lvDoc.Name = "lvDoc";
                        this.lvDoc.Size = new System.Drawing.Size(171, 558);
                        this.lvDoc.TabIndex = 15;
                        this.lvDoc.UseCompatibleStateImageBehavior = false;
                        // 
                        // header1
                        // 
                        this.header1.Width = 184;
                        // 
                        // header2
                        // 
                        this.header2.Width = 164;
                        // 
                        // header3
                        // 
                        this.header3.Width = 164;
                        // 
                        // header4
                        // 
                        this.header4.Width = 164;
                        // 
                        // header5
                        // 
                        this.header5.Width = 164;
                        
			// 
                        // cbFileTypeFilter
                        // 
                        this.cbFileTypeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.cbFileTypeFilter.BackColor = System.Drawing.Color.Black;
                        this.cbFileTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.cbFileTypeFilter.FormattingEnabled = true;
                        this.cbFileTypeFilter.Items.AddRange(new object[] {
                                                "0",
                                                "0",
                                                "0",
                                                "0",
                                                "0"});
                        this.cbFileTypeFilter.Location = new System.Drawing.Point(642, 65);
                        this.cbFileTypeFilter.Name = "cbFileTypeFilter";
                        this.cbFileTypeFilter.Size = new System.Drawing.Size(172, 20);
                        this.cbFileTypeFilter.TabIndex = 38;
                        
			// 
                        // tabpDoc
                        // 
                        this.tabpDoc.BackColor = System.Drawing.Color.Black;
                        this.tabpDoc.Controls.Add(this.btSelectobject);
                        this.tabpDoc.Controls.Add(this.btRedo);
                        this.tabpDoc.Controls.Add(this.btUndo);
                        this.tabpDoc.Controls.Add(this.btCopy);
                        this.tabpDoc.Controls.Add(this.obtEdit);
                        this.tabpDoc.Controls.Add(this.btSaveChangeFile);
                        this.tabpDoc.Controls.Add(this.tabDEdit);
                        this.tabpDoc.Location = new System.Drawing.Point(4, 31);
                        this.tabpDoc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
                        this.tabpDoc.Name = "tabpDoc";
                        this.tabpDoc.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
                        this.tabpDoc.Size = new System.Drawing.Size(187, 611);
                        this.tabpDoc.TabIndex = 3;
                        this.tabpDoc.Text = " 文档";
                        // 
                        // btSelectobject
                        // 
                        this.btSelectobject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSelectobject.BackgroundImage")));
                        this.btSelectobject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btSelectobject.Exclusion = true;
                        this.btSelectobject.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btSelectobject.ImageDsiable")));
                        this.btSelectobject.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btSelectobject.ImageSelect")));
                        this.btSelectobject.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btSelectobject.ImageSelectOver")));
                        this.btSelectobject.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btSelectobject.ImageUnselect")));
                        this.btSelectobject.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btSelectobject.ImageUnselectOver")));
                        this.btSelectobject.Location = new System.Drawing.Point(14, 18);
                        this.btSelectobject.Name = "btSelectobject";
                        this.btSelectobject.Obj = this;
                        this.btSelectobject.Selected = false;
                        this.btSelectobject.Size = new System.Drawing.Size(40, 23);
                        this.btSelectobject.TabIndex = 52;
                        this.btSelectobject.ToolTipText = "选择对象";
                        this.btSelectobject.TrigFocusEvent = false;
                        // 
                        // btRedo
                        // 
                        this.btRedo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btRedo.BackgroundImage")));
                        this.btRedo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btRedo.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageDefault")));
                        this.btRedo.ImageDown = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageDown")));
                        this.btRedo.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageDsiable")));
                        this.btRedo.ImageOver = ((System.Drawing.Image)(resources.GetObject("btRedo.ImageOver")));
                        this.btRedo.Location = new System.Drawing.Point(72, 18);
                        this.btRedo.Name = "btRedo";
                        this.btRedo.Size = new System.Drawing.Size(41, 24);
                        this.btRedo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                        this.btRedo.TabIndex = 51;
                        this.btRedo.TabStop = false;
                        this.btRedo.ToolTipText = "撤销";
                        // 
                        // btUndo
                        // 
                        this.btUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUndo.BackgroundImage")));
                        this.btUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btUndo.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btUndo.ImageDefault")));
                        this.btUndo.ImageDown = ((System.Drawing.Image)(resources.GetObject("btUndo.ImageDown")));
                        this.btUndo.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btUndo.ImageDsiable")));
                        this.btUndo.ImageOver = ((System.Drawing.Image)(resources.GetObject("btUndo.ImageOver")));
                        this.btUndo.Location = new System.Drawing.Point(113, 18);
                        this.btUndo.Name = "btUndo";
                        this.btUndo.Size = new System.Drawing.Size(41, 24);
                        this.btUndo.TabIndex = 50;
                        this.btUndo.TabStop = false;
                        this.btUndo.ToolTipText = "重做";
                        // 
                        // btCopy
                        // 
                        this.btCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
                        this.btCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btCopy.ImageDefault = null;
                        this.btCopy.ImageDown = null;
                        this.btCopy.ImageDsiable = null;
                        this.btCopy.ImageOver = null;
                        this.btCopy.Location = new System.Drawing.Point(436, 206);
                        this.btCopy.Name = "btCopy";
                        this.btCopy.Size = new System.Drawing.Size(40, 26);
                        this.btCopy.TabIndex = 49;
                        this.btCopy.TabStop = false;
                        this.btCopy.ToolTipText = "复制";
                        // 
                        // obtEdit
                        // 
                        this.obtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
                        this.obtEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.obtEdit.ImageDefault = null;
                        this.obtEdit.ImageDown = null;
                        this.obtEdit.ImageDsiable = null;
                        this.obtEdit.ImageOver = null;
                        this.obtEdit.Location = new System.Drawing.Point(484, 206);
                        this.obtEdit.Name = "obtEdit";
                        this.obtEdit.Size = new System.Drawing.Size(45, 26);
                        this.obtEdit.TabIndex = 49;
                        this.obtEdit.TabStop = false;
                        this.obtEdit.ToolTipText = "编辑";
                        // 
                        // btSaveChangeFile
                        // 
                        this.btSaveChangeFile.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
                        this.btSaveChangeFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btSaveChangeFile.ImageDefault = null;
                        this.btSaveChangeFile.ImageDown = null;
                        this.btSaveChangeFile.ImageDsiable = null;
                        this.btSaveChangeFile.ImageOver = null;
                        this.btSaveChangeFile.Location = new System.Drawing.Point(533, 203);
                        this.btSaveChangeFile.Name = "btSaveChangeFile";
                        this.btSaveChangeFile.Size = new System.Drawing.Size(33, 31);
                        this.btSaveChangeFile.TabIndex = 49;
                        this.btSaveChangeFile.TabStop = false;
                        this.btSaveChangeFile.ToolTipText = "保存";
                        this.btSaveChangeFile.Click += new System.EventHandler(this.btSaveChangeFile_Click);
                        // 
                        // tabDEdit
                        // 
                        this.tabDEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                                                | System.Windows.Forms.AnchorStyles.Left)));
                        this.tabDEdit.Controls.Add(this.tbPDraw);
                        this.tabDEdit.Controls.Add(this.tbPShape);
                        this.tabDEdit.Controls.Add(this.tbPErase);
                        this.tabDEdit.Controls.Add(this.tbPSet);
                        this.tabDEdit.Controls.Add(this.tbPDirectory);
                        this.tabDEdit.Controls.Add(this.tbPInsert);
                        this.tabDEdit.Controls.Add(this.tbPScreenvideo);
                        this.tabDEdit.Controls.Add(this.tbPTool);
                        this.tabDEdit.Controls.Add(this.tbPMeasuring);
                        this.tabDEdit.Controls.Add(this.tbPScreenshot);
                        this.tabDEdit.Controls.Add(this.tbPSlideshow);
                        this.tabDEdit.Controls.Add(this.tbPEffect);
                        this.tabDEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
                        this.tabDEdit.ItemSize = new System.Drawing.Size(58, 18);
                        this.tabDEdit.Location = new System.Drawing.Point(-4, 54);
                        this.tabDEdit.Multiline = true;
                        this.tabDEdit.Name = "tabDEdit";
                        this.tabDEdit.SelectedIndex = 0;
                        this.tabDEdit.Size = new System.Drawing.Size(199, 561);
                        this.tabDEdit.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
                        this.tabDEdit.TabIndex = 61;
                        
			// 
                        // tbPDraw
                        // 
                        this.tbPDraw.BackColor = System.Drawing.SystemColors.Control;
                        this.tbPDraw.Controls.Add(this.btDownLayer);
                        this.tbPDraw.Controls.Add(this.btUpLayer);
                        this.tbPDraw.Controls.Add(this.pnDrawBoundary);
                        this.tbPDraw.Controls.Add(this.btFill);
                        this.tbPDraw.Controls.Add(this.btStrokeOut);
                        this.tbPDraw.Controls.Add(this.btTexturePen);
                        this.tbPDraw.Controls.Add(this.btBrush);
                        this.tbPDraw.Controls.Add(this.btChalk);
                        this.tbPDraw.Controls.Add(this.btChineseBrush);
                        this.tbPDraw.Controls.Add(this.btPen);
                        this.tbPDraw.Controls.Add(this.btPencil);
                        this.tbPDraw.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        this.tbPDraw.Location = new System.Drawing.Point(4, 58);
                        this.tbPDraw.Name = "tbPDraw";
                        this.tbPDraw.Padding = new System.Windows.Forms.Padding(3);
                        this.tbPDraw.Size = new System.Drawing.Size(191, 499);
                        this.tbPDraw.TabIndex = 0;
                        this.tbPDraw.Text = "绘图";
                        this.tbPDraw.ToolTipText = "huitu ";
                        // 
                        // btDownLayer
                        // 
                        this.btDownLayer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDownLayer.BackgroundImage")));
                        this.btDownLayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btDownLayer.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btDownLayer.ImageDefault")));
                        this.btDownLayer.ImageDown = ((System.Drawing.Image)(resources.GetObject("btDownLayer.ImageDown")));
                        this.btDownLayer.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btDownLayer.ImageDsiable")));
                        this.btDownLayer.ImageOver = ((System.Drawing.Image)(resources.GetObject("btDownLayer.ImageOver")));
                        this.btDownLayer.Location = new System.Drawing.Point(93, 197);
                        this.btDownLayer.Name = "btDownLayer";
                        this.btDownLayer.Size = new System.Drawing.Size(42, 24);
                        this.btDownLayer.TabIndex = 65;
                        this.btDownLayer.TabStop = false;
                        this.btDownLayer.ToolTipText = "下一层";
                        // 
                        // btUpLayer
                        // 
                        this.btUpLayer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpLayer.BackgroundImage")));
                        this.btUpLayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btUpLayer.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btUpLayer.ImageDefault")));
                        this.btUpLayer.ImageDown = ((System.Drawing.Image)(resources.GetObject("btUpLayer.ImageDown")));
                        this.btUpLayer.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btUpLayer.ImageDsiable")));
                        this.btUpLayer.ImageOver = ((System.Drawing.Image)(resources.GetObject("btUpLayer.ImageOver")));
                        this.btUpLayer.Location = new System.Drawing.Point(33, 197);
                        this.btUpLayer.Name = "btUpLayer";
                        this.btUpLayer.Size = new System.Drawing.Size(42, 24);
                        this.btUpLayer.TabIndex = 64;
                        this.btUpLayer.TabStop = false;
                        this.btUpLayer.ToolTipText = "上一层";
                        // 
                        // pnDrawBoundary
                        // 
                        this.pnDrawBoundary.BackColor = System.Drawing.Color.Black;
                        this.pnDrawBoundary.Location = new System.Drawing.Point(1, 166);
                        this.pnDrawBoundary.Name = "pnDrawBoundary";
                        this.pnDrawBoundary.Size = new System.Drawing.Size(177, 8);
                        this.pnDrawBoundary.TabIndex = 63;
                        // 
                        // btFill
                        // 
                        this.btFill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btFill.BackgroundImage")));
                        this.btFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btFill.Exclusion = true;
                        this.btFill.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btFill.ImageDsiable")));
                        this.btFill.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btFill.ImageSelect")));
                        this.btFill.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btFill.ImageSelectOver")));
                        this.btFill.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btFill.ImageUnselect")));
                        this.btFill.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btFill.ImageUnselectOver")));
                        this.btFill.Location = new System.Drawing.Point(33, 122);
                        this.btFill.Name = "btFill";
                        this.btFill.Obj = this;
                        this.btFill.Selected = false;
                        this.btFill.Size = new System.Drawing.Size(40, 23);
                        this.btFill.TabIndex = 60;
                        this.btFill.ToolTipText = "填充";
                        this.btFill.TrigFocusEvent = false;
                        
			// 
                        // btStrokeOut
                        // 
                        this.btStrokeOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.BackgroundImage")));
                        this.btStrokeOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btStrokeOut.Exclusion = true;
                        this.btStrokeOut.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.ImageDsiable")));
                        this.btStrokeOut.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.ImageSelect")));
                        this.btStrokeOut.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.ImageSelectOver")));
                        this.btStrokeOut.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.ImageUnselect")));
                        this.btStrokeOut.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btStrokeOut.ImageUnselectOver")));
                        this.btStrokeOut.Location = new System.Drawing.Point(93, 122);
                        this.btStrokeOut.Name = "btStrokeOut";
                        this.btStrokeOut.Obj = this;
                        this.btStrokeOut.Selected = false;
                        this.btStrokeOut.Size = new System.Drawing.Size(40, 23);
                        this.btStrokeOut.TabIndex = 59;
                        this.btStrokeOut.ToolTipText = "轮廓笔";
                        this.btStrokeOut.TrigFocusEvent = false;
                        this.btStrokeOut.Visible = false;
                        
			// 
                        // btTexturePen
                        // 
                        this.btTexturePen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btTexturePen.BackgroundImage")));
                        this.btTexturePen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btTexturePen.Exclusion = true;
                        this.btTexturePen.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btTexturePen.ImageDsiable")));
                        this.btTexturePen.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btTexturePen.ImageSelect")));
                        this.btTexturePen.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btTexturePen.ImageSelectOver")));
                        this.btTexturePen.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btTexturePen.ImageUnselect")));
                        this.btTexturePen.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btTexturePen.ImageUnselectOver")));
                        this.btTexturePen.Location = new System.Drawing.Point(93, 93);
                        this.btTexturePen.Name = "btTexturePen";
                        this.btTexturePen.Obj = this;
                        this.btTexturePen.Selected = false;
                        this.btTexturePen.Size = new System.Drawing.Size(40, 23);
                        this.btTexturePen.TabIndex = 58;
                        this.btTexturePen.ToolTipText = "纹理笔";
                        this.btTexturePen.TrigFocusEvent = false;
                        
			// 
                        // btBrush
                        // 
                        this.btBrush.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btBrush.BackgroundImage")));
                        this.btBrush.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btBrush.Exclusion = true;
                        this.btBrush.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btBrush.ImageDsiable")));
                        this.btBrush.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btBrush.ImageSelect")));
                        this.btBrush.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btBrush.ImageSelectOver")));
                        this.btBrush.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btBrush.ImageUnselect")));
                        this.btBrush.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btBrush.ImageUnselectOver")));
                        this.btBrush.Location = new System.Drawing.Point(33, 93);
                        this.btBrush.Name = "btBrush";
                        this.btBrush.Obj = this;
                        this.btBrush.Selected = false;
                        this.btBrush.Size = new System.Drawing.Size(40, 23);
                        this.btBrush.TabIndex = 57;
                        this.btBrush.ToolTipText = "刷子";
                        this.btBrush.TrigFocusEvent = false;
                        
			// 
                        // btChalk
                        // 
                        this.btChalk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btChalk.BackgroundImage")));
                        this.btChalk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btChalk.Exclusion = true;
                        this.btChalk.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btChalk.ImageDsiable")));
                        this.btChalk.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btChalk.ImageSelect")));
                        this.btChalk.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btChalk.ImageSelectOver")));
                        this.btChalk.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btChalk.ImageUnselect")));
                        this.btChalk.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btChalk.ImageUnselectOver")));
                        this.btChalk.Location = new System.Drawing.Point(93, 64);
                        this.btChalk.Name = "btChalk";
                        this.btChalk.Obj = this;
                        this.btChalk.Selected = false;
                        this.btChalk.Size = new System.Drawing.Size(40, 23);
                        this.btChalk.TabIndex = 56;
                        this.btChalk.ToolTipText = "粉笔";
                        this.btChalk.TrigFocusEvent = false;
                        
			// 
                        // btChineseBrush
                        // 
                        this.btChineseBrush.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.BackgroundImage")));
                        this.btChineseBrush.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btChineseBrush.Exclusion = true;
                        this.btChineseBrush.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.ImageDsiable")));
                        this.btChineseBrush.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.ImageSelect")));
                        this.btChineseBrush.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.ImageSelectOver")));
                        this.btChineseBrush.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.ImageUnselect")));
                        this.btChineseBrush.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btChineseBrush.ImageUnselectOver")));
                        this.btChineseBrush.Location = new System.Drawing.Point(33, 64);
                        this.btChineseBrush.Name = "btChineseBrush";
                        this.btChineseBrush.Obj = this;
                        this.btChineseBrush.Selected = false;
                        this.btChineseBrush.Size = new System.Drawing.Size(40, 23);
                        this.btChineseBrush.TabIndex = 55;
                        this.btChineseBrush.ToolTipText = "毛笔";
                        this.btChineseBrush.TrigFocusEvent = false;
                        
			// 
                        // btPen
                        // 
                        this.btPen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPen.BackgroundImage")));
                        this.btPen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        this.btPen.Exclusion = true;
                        this.btPen.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btPen.ImageDsiable")));
                        this.btPen.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btPen.ImageSelect")));
                        this.InitializeComponentPart2();
                        this.InitializeComponentPart3();
                        this.InitializeComponentPart4();
                        this.InitializeComponentPart5();
                        this.InitializeComponentPart6();
                        this.InitializeComponentPart7();
			}
    }
}
