/*
 * Holds the main window's state and builds it. The fields are the designer controls, the number
 * boxes created at run time, the per-board arrays, the timers, the device, software, preview and
 * document records, and the measurement table. Field initialisers run before the constructor body,
 * so the number boxes, timers and arrays already exist when InitializeComponent creates the
 * designer controls. The constructor then builds everything else in an order where each step
 * depends on the one before. It moves the document menu, sets colours and custom controls, creates
 * the board manager, applies defaults, builds the list, file and tree helpers, wires events,
 * starts the video library and runs start-up settings. It ends by writing the window title from
 * the static software record.
 */
#region 声明
using System;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

using Veltetec.oComponent2;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;

#endregion
namespace Veltetec
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Get dll

        /// <summary>
        /// Win32 SendMessage with the wParam passed as a string; the marshaller sends a pointer to
        /// a temporary copy, which is only valid for the duration of the call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd,int wMsg,string wParam,int lParam);

        #endregion
        #region 控件
        /// <summary>
        /// The IContainer disposes every component added to it when the container itself is
        /// disposed, so non-visual parts registered with it need no separate Dispose call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A PrintDocument produces output only through its PrintPage handler, which Print raises
        /// once per page until the handler leaves HasMorePages false. Without a handler nothing is
        /// drawn.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDt1;
        /// <summary>
        /// A ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
        /// property or shown explicitly, so declaring the menu and its items does not make it
        /// visible anywhere.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnRight;
        private System.Windows.Forms.ToolStripMenuItem mnRightCopy;
        private System.Windows.Forms.ToolStripMenuItem mnRightDel;
        private System.Windows.Forms.ToolStripMenuItem mnRightRename;
        private System.Windows.Forms.ToolStripMenuItem mnRightOpen;
        /// <summary>
        /// A TrackBar's Value must lie within Minimum and Maximum. Setting it outside that range
        /// throws ArgumentOutOfRangeException, so code that copies a stored number into any
        /// trackbar here must clamp it first.
        /// </summary>
        private System.Windows.Forms.TrackBar tbZoom;
        private System.Windows.Forms.ListView lvDoc;
        private System.Windows.Forms.ComboBox cbFileTypeFilter;
        private System.Windows.Forms.TabPage tabpDoc;
        private System.Windows.Forms.TabPage tabpPreview;
        private System.Windows.Forms.Panel pnScanClient;
        /// <summary>
        /// Changing the selected page raises SelectedIndexChanged, including when the change is
        /// made from code. A handler on this control also runs during programmatic tab switches.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnRightCut;
        private System.Windows.Forms.ToolStripMenuItem mnRightPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnRightOCR;
        private System.Windows.Forms.ToolStripMenuItem mnRightOpenPath;
        private System.Windows.Forms.Label lbSnapResolution;
        private System.Windows.Forms.Label lbSnapExtension;
        /// <summary>
        /// SelectedItem is null and SelectedIndex is -1 while nothing is chosen, so code reading
        /// the chosen extension has to handle that case before using the text.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSnapFileExt;
        /// <summary>
        /// At this point the menu's parent is whatever the designer set. The constructor later
        /// moves it into pnTopTool.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnDoc;
        private System.Windows.Forms.ToolStripMenuItem mnDocDelete;
        private System.Windows.Forms.ToolStripMenuItem mnDocExport;
        private System.Windows.Forms.ToolStripMenuItem mnDocPdf;
        private System.Windows.Forms.ToolStripMenuItem mnDocPrint;
        /// <summary>
        /// These three items are named without the mn prefix used by the other menu items. Search
        /// for them by these exact names.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem Print;
        private System.Windows.Forms.ToolStripMenuItem PageSet;
        private System.Windows.Forms.ToolStripMenuItem PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnDocOcr;
        private System.Windows.Forms.Panel pnSnap;
        private System.Windows.Forms.TrackBar tbRotate;
        private System.Windows.Forms.HScrollBar hsRotate;
        private System.Windows.Forms.TextBox txtSetRotate;
        private System.Windows.Forms.Label lbCrop;
        private System.Windows.Forms.Label lbClip;
        private System.Windows.Forms.Label lbRotate;
        private Veltetec.oComponent2.oButton btMirror;
        private Veltetec.oComponent2.oButton btFlip;
        private Veltetec.oComponent2.oButton btSaveChangeFile;
        private Veltetec.oComponent2.oButton btActualSize;
        private Veltetec.oComponent2.oButton btZoomOut;
        private Veltetec.oComponent2.oButton btZoomIn;
        private Veltetec.oComponent2.oButton btAdaptSize;
        private Veltetec.oComponent2.oButton btFullScreen;
        private Veltetec.oComponent2.oCheckButton btRecord;
        private Veltetec.oComponent2.oButton obtEdit;
        private Veltetec.oComponent2.oButton btCopy;
        private Veltetec.oComponent2.oButton btCrop;
        private Veltetec.oComponent2.oButton btClip;
        private System.Windows.Forms.Panel pnScreenMode;
        private System.Windows.Forms.TabPage tabpRecord;
        /// <summary>
        /// Public, unlike most controls here, so code outside this form can reach this picture box
        /// directly through a MainForm reference.
        /// </summary>
        public System.Windows.Forms.PictureBox pbRecord;
        private System.Windows.Forms.TrackBar tbLED;
        private System.Windows.Forms.Label lbScanLedOn;
        private System.Windows.Forms.CheckBox ckLedOn;
        private System.Windows.Forms.Label lbVideoRes;
        /// <summary>
        /// RadioButtons with the same parent uncheck one another automatically while AutoCheck is
        /// true. Only one mode in a shared container can be checked at a time, and each change
        /// raises CheckedChanged on both the old and the new button.
        /// </summary>
        private System.Windows.Forms.RadioButton rdScanOCRMode;
        private System.Windows.Forms.RadioButton rdScanPhotoMode;
        private System.Windows.Forms.RadioButton rdScanFaceMode;
        private System.Windows.Forms.RadioButton rdScanTextMode;
        private System.Windows.Forms.RadioButton rdUserScannerMode;
        private Veltetec.oComponent2.oCheckButton btContinueFocus;
        /// <summary>
        /// Each of these trackbars has its own Minimum and Maximum. A value valid for one can be
        /// out of range for another, so values must not be copied between them without clamping.
        /// </summary>
        private System.Windows.Forms.TrackBar tbSaturation;
        private Veltetec.oComponent2.oButton obtTrigAutoFocus;
        private System.Windows.Forms.TrackBar tbContrast;
        private System.Windows.Forms.Label lbScanContrast;
        /// <summary>
        /// A CheckBox raises CheckedChanged when Checked is set from code as well as by a click.
        /// Setting it during start-up therefore also runs its handler.
        /// </summary>
        private System.Windows.Forms.CheckBox ckWB;
        private System.Windows.Forms.Label lbScanWB;
        private System.Windows.Forms.Label lbScanFocus;
        private System.Windows.Forms.TrackBar tbWB;
        private System.Windows.Forms.TrackBar tbFocus;
        private System.Windows.Forms.CheckBox ckExp;
        private System.Windows.Forms.Label lbScanExp;
        private System.Windows.Forms.TrackBar tbExp;
        private System.Windows.Forms.Label lbScanSaturation;
        private System.Windows.Forms.Label lbScanBrightness;
        private System.Windows.Forms.TrackBar tbBrightness;
        private System.Windows.Forms.Panel pnZoom;
        private System.Windows.Forms.Panel pnMirrorFlip;
        private Veltetec.oComponent2.oButton btCounterclockwise;
        private Veltetec.oComponent2.oButton btClockwise;
        private Veltetec.oComponent2.oButton btFOcr;
        private Veltetec.oComponent2.oButton btContinueCam;
        public Veltetec.oComponent2.oButton btSnap;
        private Veltetec.oComponent2.oButton btAdapWidth;
        private System.Windows.Forms.Panel pnStdTool2;
        private System.Windows.Forms.Panel pnPosition;
        private System.Windows.Forms.Panel pnStdTool;
        private Veltetec.oComponent2.oCheckButton oCheckButton1;
        private Veltetec.oComponent2.oCheckButton oCheckButton2;
        private System.Windows.Forms.Panel pnFileTypeFilterView;
        private Veltetec.oComponent2.oButton btDocOpen;
        private Veltetec.oComponent2.oButton btSendEmail;
        private Veltetec.oComponent2.oButton btDocDel;
        private Veltetec.oComponent2.oButton btDocExP;
        private Veltetec.oComponent2.oButton btDocOCR;
        private Veltetec.oComponent2.oButton btDocPDF;
        private Veltetec.oComponent2.oButton btDocPrint;
        private Veltetec.oComponent2.oButton btDocPaste;
        private Veltetec.oComponent2.oButton btDocCut;
        private Veltetec.oComponent2.oButton btDocCopy;
        private Veltetec.oComponent2.oButton btDocSave;
        private Veltetec.oComponent2.oCheckButton btSlideshow;
        private Veltetec.oComponent2.oCheckButton btIconView;
        private Veltetec.oComponent2.oCheckButton btListView;
        private System.Windows.Forms.Panel pnScreenSplit;
        private Veltetec.oComponent2.oCheckButton obtScreenSyn;
        private Veltetec.oComponent2.oCheckButton btSelectobject;
        private Veltetec.oComponent2.oButton btRedo;
        private Veltetec.oComponent2.oButton btUndo;
        /// <summary>
        /// The pages of this tab control are declared below in one block. The tab order users see
        /// is set by the order in which they are added to the control, not by this declaration
        /// order.
        /// </summary>
        private System.Windows.Forms.TabControl tabDEdit;
        private System.Windows.Forms.TabPage tbPDraw;
        private System.Windows.Forms.TabPage tbPShape;
        private System.Windows.Forms.TabPage tbPErase;
        private System.Windows.Forms.TabPage tbPSet;
        private System.Windows.Forms.TabPage tbPDirectory;
        private System.Windows.Forms.TabPage tbPInsert;
        private System.Windows.Forms.TabPage tbPScreenvideo;
        private System.Windows.Forms.TabPage tbPTool;
        private System.Windows.Forms.TabPage tbPMeasuring;
        private System.Windows.Forms.TabPage tbPScreenshot;
        private System.Windows.Forms.TabPage tbPSlideshow;
        private System.Windows.Forms.TabPage tbPEffect;
        private Veltetec.oComponent2.oButton btLedMinus;
        private Veltetec.oComponent2.oButton btSaveScannerMode;
        private Veltetec.oComponent2.oCheckButton btFill;
        private Veltetec.oComponent2.oCheckButton btStrokeOut;
        private Veltetec.oComponent2.oCheckButton btTexturePen;
        private Veltetec.oComponent2.oCheckButton btBrush;
        private Veltetec.oComponent2.oCheckButton btChalk;
        private Veltetec.oComponent2.oCheckButton btChineseBrush;
        private Veltetec.oComponent2.oCheckButton btPen;
        private Veltetec.oComponent2.oCheckButton btPencil;
        private System.Windows.Forms.Panel pnDrawBoundary;
        private Veltetec.oComponent2.oCheckButton btLightning;
        private Veltetec.oComponent2.oCheckButton btCross;
        private Veltetec.oComponent2.oCheckButton oCheckButton20;
        private Veltetec.oComponent2.oCheckButton btAbsEquations;
        private Veltetec.oComponent2.oCheckButton oCheckButton32;
        private Veltetec.oComponent2.oCheckButton oCheckButton33;
        private Veltetec.oComponent2.oCheckButton oCheckButton34;
        private Veltetec.oComponent2.oCheckButton oCheckButton35;
        private Veltetec.oComponent2.oCheckButton oCheckButton36;
        private Veltetec.oComponent2.oCheckButton oCheckButton37;
        private Veltetec.oComponent2.oCheckButton oCheckButton38;
        private Veltetec.oComponent2.oCheckButton btLinearEquations;
        private Veltetec.oComponent2.oCheckButton oCheckButton40;
        private Veltetec.oComponent2.oCheckButton oCheckButton41;
        private Veltetec.oComponent2.oCheckButton btHollowArc;
        private Veltetec.oComponent2.oCheckButton btMoon;
        private Veltetec.oComponent2.oCheckButton btLingStation;
        private Veltetec.oComponent2.oCheckButton btString;
        private Veltetec.oComponent2.oCheckButton btCylinder;
        private Veltetec.oComponent2.oCheckButton btCube;
        private Veltetec.oComponent2.oCheckButton btConcentriCircles;
        private Veltetec.oComponent2.oCheckButton btEllipse;
        private Veltetec.oComponent2.oCheckButton btRightTri;
        private Veltetec.oComponent2.oCheckButton btERectangle;
        private Veltetec.oComponent2.oCheckButton btIsoscelesTri;
        private Veltetec.oComponent2.oCheckButton btParallelogram;
        private Veltetec.oComponent2.oCheckButton btRhombus;
        private Veltetec.oComponent2.oCheckButton btRectangle;
        private Veltetec.oComponent2.oCheckButton btRounded;
        private Veltetec.oComponent2.oCheckButton btElbowArrow;
        private Veltetec.oComponent2.oCheckButton btDArrowElbow;
        private Veltetec.oComponent2.oCheckButton btCurveArrow;
        private Veltetec.oComponent2.oCheckButton btElbow;
        private Veltetec.oComponent2.oCheckButton btFoldingAngle;
        private Veltetec.oComponent2.oCheckButton btInhibit;
        private Veltetec.oComponent2.oCheckButton btSmilingFace;
        private Veltetec.oComponent2.oCheckButton btHeart;
        private Veltetec.oComponent2.oCheckButton btDArrowLine;
        private Veltetec.oComponent2.oCheckButton btCurve;
        private Veltetec.oComponent2.oCheckButton btLine;
        private Veltetec.oComponent2.oCheckButton btLineArrow;
        private Veltetec.oComponent2.oCheckButton oCheckButton47;
        private Veltetec.oComponent2.oCheckButton oCheckButton48;
        private Veltetec.oComponent2.oCheckButton oCheckButton49;
        private Veltetec.oComponent2.oCheckButton oCheckButton50;
        private Veltetec.oComponent2.oCheckButton oCheckButton51;
        private Veltetec.oComponent2.oCheckButton oCheckButton52;
        private Veltetec.oComponent2.oCheckButton oCheckButton53;
        private Veltetec.oComponent2.oCheckButton oCheckButton54;
        private Veltetec.oComponent2.oCheckButton oCheckButton57;
        private Veltetec.oComponent2.oCheckButton oCheckButton58;
        private Veltetec.oComponent2.oCheckButton btCchapter;
        private Veltetec.oComponent2.oCheckButton btMsubtitles;
        private Veltetec.oComponent2.oCheckButton btSignature;
        private Veltetec.oComponent2.oCheckButton btObjectEarse;
        private Veltetec.oComponent2.oCheckButton btAreaEarse;
        private Veltetec.oComponent2.oCheckButton btFreedomEarse;
        private Veltetec.oComponent2.oCheckButton btCircleEarse;
        private Veltetec.oComponent2.oCheckButton btToolSpotlight;
        private Veltetec.oComponent2.oCheckButton btToolScreenbaffle;
        private Veltetec.oComponent2.oCheckButton btToolScreenemergence;
        private Veltetec.oComponent2.oCheckButton btToolBlankscreen;
        /// <summary>
        /// Paired with colorDialog1 and cbSet below. Any colour picked through a ColorDialog is
        /// only valid when ShowDialog returned DialogResult.OK.
        /// </summary>
        private Veltetec.oComponent2.oButton btnColor;
        private System.Windows.Forms.TextBox txtTParent;
        private System.Windows.Forms.TrackBar tbTParent;
        private System.Windows.Forms.Label lbTParent;
        private System.Windows.Forms.Label lbcolor;
        private System.Windows.Forms.TextBox txtLWidth;
        private System.Windows.Forms.TrackBar tbLWidth;
        private System.Windows.Forms.Label lbLWidth;
        private Veltetec.oComponent2.oCheckButton btInsertChart;
        private Veltetec.oComponent2.oCheckButton btInsertAudio;
        private Veltetec.oComponent2.oCheckButton btInsertTable;
        private Veltetec.oComponent2.oCheckButton btInsertVideo;
        private Veltetec.oComponent2.oCheckButton btInsertFlash;
        private Veltetec.oComponent2.oCheckButton btInsertImage;
        private Veltetec.oComponent2.oCheckButton btTextBold;
        private Veltetec.oComponent2.oCheckButton btTextSlash;
        private Veltetec.oComponent2.oCheckButton btTextULine;
        private Veltetec.oComponent2.oCheckButton btTextAdd;
        private Veltetec.oComponent2.oCheckButton btTextRed;
        private Veltetec.oComponent2.oCheckButton btTextDelLine;
        private Veltetec.oComponent2.oCheckButton btInsertText;
        private Veltetec.oComponent2.oCheckButton btCalcPolygon;
        private Veltetec.oComponent2.oCheckButton btCalcEllipse;
        private Veltetec.oComponent2.oCheckButton btCalcRound;
        private Veltetec.oComponent2.oCheckButton btDemarcate;
        private Veltetec.oComponent2.oCheckButton btCalcRectangle;
        private Veltetec.oComponent2.oCheckButton btCalcFold;
        private Veltetec.oComponent2.oCheckButton btCalcLine;
        private Veltetec.oComponent2.oCheckButton btCalc4PtAngle;
        private Veltetec.oComponent2.oCheckButton btCalcAngle;
        private Veltetec.oComponent2.oCheckButton btCalcPie;
        private Veltetec.oComponent2.oCheckButton btCalcCenterDist;
        private System.Windows.Forms.Panel pnDSharpBdary3;
        private System.Windows.Forms.Panel pnDSharpBdary2;
        private System.Windows.Forms.Panel pnDSharpBdary1;
        private System.Windows.Forms.Panel pnDSBdary3;
        private System.Windows.Forms.Panel pnDSBdary1;
        private System.Windows.Forms.Panel pnDSBdary2;
        private System.Windows.Forms.Panel pnDIBdary1;
        private System.Windows.Forms.Panel pnDIBdary2;
        private Veltetec.oComponent2.oCheckButton btDocRecord;
        private System.Windows.Forms.Panel pnDMBdary;
        private System.Windows.Forms.Panel gbScanLed;
        private System.Windows.Forms.Panel gbVideoProp;
        /// <summary>
        /// FileName stays as it was unless ShowDialog returns DialogResult.OK, so code must check
        /// the result before trusting the path.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// ColorDialog.Color keeps the last chosen colour between uses. If the user cancels, Color
        /// still holds the previous value.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.TreeView tvFileRes;
        private Veltetec.oComponent2.oButton btPicLast;
        private Veltetec.oComponent2.oButton btPicNext;
        private System.Windows.Forms.ToolStripMenuItem mnRightEmail;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// its handler may touch controls directly, unlike the System.Timers timers declared
        /// further down.
        /// </summary>
        private System.Windows.Forms.Timer tmrZoom;
        private System.Windows.Forms.TrackBar tbDRotate;
        /// <summary>
        /// Public, like cbScanVideoRes and cbStilRes below, so other classes can read or set the
        /// scan mode panel and resolution lists without going through this form's methods.
        /// </summary>
        public System.Windows.Forms.Panel gbScanMode;
        private Veltetec.oComponent2.oButton btDefaultVideoProp;
        /// <summary>
        /// SelectedIndex is -1 while the list is empty or nothing is chosen. Code using it as an
        /// index must check for that first.
        /// </summary>
        public System.Windows.Forms.ComboBox cbScanVideoRes;
        private Veltetec.oComponent2.oCheckButton oBt4Screen;
        private Veltetec.oComponent2.oCheckButton oBtn2Screen;
        private Veltetec.oComponent2.oCheckButton oBtn1Screen;
        public System.Windows.Forms.ComboBox cbStilRes;
        /// <summary>
        /// Named by the designer default and left unnamed; search for it by this exact name.
        /// </summary>
        private System.Windows.Forms.Button button1;
        public Veltetec.oComponent2.oButton btTool45triangle;
        public Veltetec.oComponent2.oButton btTool30triangle;
        public Veltetec.oComponent2.oButton btToolCompasses;
        public Veltetec.oComponent2.oButton btToolProtractor;
        public Veltetec.oComponent2.oButton btToolRuler;
        private Veltetec.oComponent2.oButton btAllEarse;
        private Veltetec.oComponent2.oButton btEfdilate;
        private Veltetec.oComponent2.oButton btEfNegative;
        private Veltetec.oComponent2.oButton btEfEdge;
        private Veltetec.oComponent2.oButton btEfThreshold;
        private Veltetec.oComponent2.oButton btEfRedeyeremove;
        private Veltetec.oComponent2.oButton btEfGray;
        private Veltetec.oComponent2.oButton btEfSharpen;
        private Veltetec.oComponent2.oButton btEfShadow;
        private Veltetec.oComponent2.oButton btEfBlur;
        private Veltetec.oComponent2.oButton btEfJitter;
        private Veltetec.oComponent2.oButton btEfErode;
        private Veltetec.oComponent2.oButton btEfEmboss;
        private Veltetec.oComponent2.oButton btEfAddnoise;
        private Veltetec.oComponent2.oButton btToolCapscr;
        private Veltetec.oComponent2.oButton btToolCapwin;
        private Veltetec.oComponent2.oButton btToolCaprect;
        private Veltetec.oComponent2.oButton btToolCaparea;
        public Veltetec.oComponent2.oButton btDownLayer;
        public Veltetec.oComponent2.oButton btUpLayer;
        public Veltetec.oComponent2.oButton btToolMagnifier;
        public Veltetec.oComponent2.oButton btToolClock;
        public Veltetec.oComponent2.oButton btToolRandom;
        public Veltetec.oComponent2.oButton btToolCalculator;
        public Veltetec.oComponent2.oButton btToolKeyboard;
        /// <summary>
        /// A second context menu, separate from mnRight and mnRightSlideshow. Each one shows only
        /// when assigned to a control or shown explicitly.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnRightEx;
        private System.Windows.Forms.ToolStripMenuItem mnRightExActualSize;
        private System.Windows.Forms.ToolStripMenuItem mnRightExAdaptWidth;
        private System.Windows.Forms.ToolStripMenuItem mnRightExAdaptSize;
        private System.Windows.Forms.ToolStripMenuItem mnRightExQuit;
        private System.Windows.Forms.ContextMenuStrip mnRightSlideshow;
        private System.Windows.Forms.ToolStripMenuItem mnRightPlay;
        private System.Windows.Forms.ToolStripMenuItem mnRightPause;
        private System.Windows.Forms.ToolStripMenuItem mnRightStop;
        private Veltetec.oComponent2.ColorBox cbSet;
        private System.Windows.Forms.CheckBox ckCapHide;
        private System.Windows.Forms.MenuStrip mnGlobaSet;
        private System.Windows.Forms.ToolStripMenuItem mnAdVancedSetting;
        private System.Windows.Forms.ToolStripMenuItem mnSetting;
        private System.Windows.Forms.ToolStripMenuItem mnLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmnChinesePRC;
        private System.Windows.Forms.ToolStripMenuItem tsmnChineseTai;
        private System.Windows.Forms.ToolStripMenuItem tsmnEgnlish;
        private System.Windows.Forms.ToolStripMenuItem tsmnJapanese;
        private System.Windows.Forms.ToolStripMenuItem tsmnAbout;
        /// <summary>
        /// Images are looked up by position or key. A control that refers to a missing index or key
        /// shows no image rather than throwing.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private Veltetec.oComponent2.oButton btLedPlus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnRightrefresh;
        private Veltetec.oComponent2.oButton btDocNew;
        private System.Windows.Forms.Panel pnScanshot;
        /// <summary>
        /// The Font returned by FontDialog.Font is only meaningful after ShowDialog returns
        /// DialogResult.OK. Cancel leaves the previous font in place.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog1;
        private Veltetec.oComponent2.oButton btTextColor;
        private System.Windows.Forms.PictureBox pbOCRwait;
        private System.Windows.Forms.Button btProp;
        private System.Windows.Forms.Button btResolution;
        private System.Windows.Forms.ToolStripMenuItem tsmnSweden;
        private Veltetec.oComponent2.oCheckButton btCalcParallelDist;
        private System.Windows.Forms.Panel pnTopTool;
        /// <summary>
        /// These column headers only appear when the owning ListView's View is Details; in other
        /// views they are kept but not shown.
        /// </summary>
        private System.Windows.Forms.ColumnHeader header1;
        private System.Windows.Forms.ColumnHeader header2;
        private System.Windows.Forms.ColumnHeader header3;
        private System.Windows.Forms.ColumnHeader header4;
        private System.Windows.Forms.ColumnHeader header5;
        private System.Windows.Forms.Label lbRecordTime;
        private System.Windows.Forms.ToolStripMenuItem tsmnDeutsch;
        private System.Windows.Forms.ToolStripMenuItem tsmnRussian;
        private System.Windows.Forms.Panel plEffectControl;
        private System.Windows.Forms.CheckBox cbColorCurves;
        private System.Windows.Forms.TrackBar tbColorCurves;
        private System.Windows.Forms.CheckBox cbAutoFocus;
        private Veltetec.oComponent2.oButton oButton17;
        private Veltetec.oComponent2.oButton oButton18;
        private Veltetec.oComponent2.oButton oButton15;
        private Veltetec.oComponent2.oButton oButton16;
        private Veltetec.oComponent2.oButton oButton13;
        private Veltetec.oComponent2.oButton oButton14;
        private System.Windows.Forms.TrackBar tbBacklightComp;
        private System.Windows.Forms.TrackBar tbGain;
        private Veltetec.oComponent2.oButton oButton11;
        private Veltetec.oComponent2.oButton oButton3;
        private Veltetec.oComponent2.oButton oButton12;
        private Veltetec.oComponent2.oButton oButton4;
        private Veltetec.oComponent2.oButton oButton9;
        private Veltetec.oComponent2.oButton oButton1;
        private Veltetec.oComponent2.oButton oButton10;
        private Veltetec.oComponent2.oButton oButton7;
        private Veltetec.oComponent2.oButton oButton2;
        private Veltetec.oComponent2.oButton oButton8;
        private Veltetec.oComponent2.oButton oButton5;
        private Veltetec.oComponent2.oButton oButton6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar tbTextAdd;
        private System.Windows.Forms.CheckBox cbTextAdd;
        private Veltetec.oComponent2.oButton oButton19;
        private Veltetec.oComponent2.oButton oButton20;
        /// <summary>
        /// Public, along with the label below. The value chosen here is kept in powerlineVal.
        /// </summary>
        public System.Windows.Forms.ComboBox cbPowerline;
        public System.Windows.Forms.Label lbAdPowerline;
        public System.Windows.Forms.PictureBox pbScan;
        private Veltetec.oComponent2.oButton oButton23;
        private Veltetec.oComponent2.oButton oButton24;
        private System.Windows.Forms.TrackBar tbDocColorCurves;
        private System.Windows.Forms.TrackBar tbDocTextadd;
        private System.Windows.Forms.Label tslinefont;
        private System.Windows.Forms.RadioButton rbLineFontdx;
        private System.Windows.Forms.RadioButton rbLineFontdsdz;
        private System.Windows.Forms.RadioButton rbLineFontdz;
        private System.Windows.Forms.RadioButton rbLineFontx;
        private System.Windows.Forms.RadioButton rbLineFontz;
        private Veltetec.oComponent2.oButton oButton21;
        private Veltetec.oComponent2.oButton oButton22;
        private System.Windows.Forms.Label lbTextAdd;
        private System.Windows.Forms.Label lbColorCurves;
        /// <summary>
        /// Declared from pnDoc4 down to pnDoc1, but the constructor passes them to KoWindow in the
        /// order pnDoc1 to pnDoc4. Their board index comes from that array, not from this
        /// declaration order.
        /// </summary>
        private AxKoDrawLib.AxKoDraw pnDoc4;
        private AxKoDrawLib.AxKoDraw pnDoc3;
        private AxKoDrawLib.AxKoDraw pnDoc2;
        private AxKoDrawLib.AxKoDraw pnDoc1;
        /// <summary>
        /// Last of the designer fields. Fields added by the designer are declared in this region
        /// and set in InitializeComponent, so they are null until that call returns.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmnHelp;
        #endregion
        #region 变量
       /// <summary>
       /// Assembly reference used to look up resources embedded in the program.
       /// </summary>
       System.Reflection.Assembly ExeAsm = System.Reflection.Assembly.GetExecutingAssembly();
       /// <summary>
       /// OCR controls start hidden.
       /// </summary>
       private bool HiddenOCR = true;
       /// <summary>
       /// Set in the constructor as a wrapper around lvDoc. It is null before that point, so
       /// nothing that runs during InitializeComponent may use it.
       /// </summary>
       public oPhotoAlbum2.oListView olv;
       public oPhotoAlbum2.oListView olvStack;
       /// <summary>
       /// Both OCR paths start as empty strings rather than null. Length checks and concatenation
       /// work on them before any real path is stored, and an empty value means no path has been
       /// set.
       /// </summary>
       private string OcrSnapFilePath = "";
       private string OcrExportFolderName = "";
       /// <summary>
       /// Unlike the two strings above, this one starts as null. Any member call on it before
       /// assignment throws NullReferenceException.
       /// </summary>
       private string Temp = null;
       /// <summary>
       /// A bool field starts false, so until code sets it the preview counts as not finished.
       /// </summary>
       private bool bFinisedPreview;
       /// <summary>
       /// One zoom value per board, indexed 0 to 3 in the same order as the boards passed to
       /// KoWindow.
       /// </summary>
       private int[] DocZoomValue = new int[4] { 0, 0, 0, 0 };
       /// <summary>
       /// One rotation per board, same indexing as the zoom values; every entry starts at zero, so
       /// no board is rotated.
       /// </summary>
       private int[] rotateDegree = new int[4] { 0,0,0,0 };
       /// <summary>
       /// Starts false, like the other unassigned bool fields in this region.
       /// </summary>
       private bool bDefaultExpProp;
       /// <summary>
       /// Path of the file open on each board, or null when that board holds no file.
       /// </summary>
       private string[] CurFilePath = new string[4] { null, null, null, null };
       /// <summary>
       /// Starts false. m8SnapFormat further down is the format used for 8M photos.
       /// </summary>
       private bool b8MSnap;
       /// <summary>
       /// Built in the constructor as a wrapper around tvFileRes, after olv and fs. Like olv, it is
       /// public and null until then.
       /// </summary>
       public oPhotoAlbum2.oTreeView otv;
       /// <summary>
       /// Created in the constructor just before otv. It holds no value before the constructor body
       /// runs.
       /// </summary>
       private oPhotoAlbum2.Files fs;
       /// <summary>
       /// A single rotation value, separate from the four-entry per-board rotateDegree array. It
       /// starts at 0.
       /// </summary>
       private int videoDegree;
       /// <summary>
       /// These three secondary forms start as null. When a form is shown with Show and then closed
       /// it is disposed, but the field still holds the reference, so reuse must check IsDisposed
       /// as well as null.
       /// </summary>
       private AdSetForm fmCamAdSet = null;
       private FloatResultForm frf=null;
       private ContinueSnapForm csf=null;
       /// <summary>
       /// Starts false; OCR-related state separate from HiddenOCR, which starts true.
       /// </summary>
       private bool OpenOcr;
       private bool bM8Previewing;
       /// <summary>
       /// Starts false, like the other flags in this group.
       /// </summary>
       private bool KoPaEyesee;
       /// <summary>
       /// A reference field with no initialiser, so it is null until assigned.
       /// </summary>
       private EDrawArgument param;

       //全屏显示
       bool softSnap = false;
       /// <summary>
       /// Starts false, so the window opens in normal mode.
       /// </summary>
       bool FullScreen=false;

       /// <summary>
       /// These number boxes are created here, not in the designer, and are added to the form at
       /// run time; each one mirrors a trackbar value.
       /// </summary>
       Veltetec.oComponent.NumTextBox txtFocusControl = new Veltetec.oComponent.NumTextBox();
       /// <summary>
       /// Field initialisers run before the constructor body, so every NumTextBox here already
       /// exists when InitializeComponent and AddVeltetecControl run.
       /// </summary>
       Veltetec.oComponent.NumTextBox txtExpControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtWBControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtBrightnessControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtContrastControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtSaturationControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtColorCurves = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtTextAddControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtGainControl = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtBacklightCompControl = new Veltetec.oComponent.NumTextBox();
       /// <summary>
       /// The last of the live-video number boxes. The two document-view boxes that follow are kept
       /// separate from this group.
       /// </summary>
       Veltetec.oComponent.NumTextBox txtLedControl = new Veltetec.oComponent.NumTextBox();

       /// <summary>
       /// Separate number boxes for the document view's colour-curve and text settings, apart from
       /// the live-video ones above.
       /// </summary>
       Veltetec.oComponent.NumTextBox txtDocColorCurves = new Veltetec.oComponent.NumTextBox();
       Veltetec.oComponent.NumTextBox txtDocTextAddControl = new Veltetec.oComponent.NumTextBox();
       /// <summary>
       /// Selection starts allowed and moving starts off. These are the only flags in this group
       /// initialised to true and false explicitly.
       /// </summary>
       private bool AllowSelect = true;
       private bool boolMove = false;

       /// <summary>
       /// Photos from the 8M camera are saved as JPG until the user picks another format.
       /// </summary>
       private Uvc8M.M8.PHOTO_FORMAT m8SnapFormat = Uvc8M.M8.PHOTO_FORMAT.Photo_Format_JPG;

       /// <summary>
       /// A Font holds a GDI handle and is IDisposable. A replaced font that is no longer used
       /// should be disposed, or the handle stays allocated until finalisation.
       /// </summary>
       private System.Drawing.Font m_localFont;

       /// <summary>
       /// Connection and recording flags; all four start false.
       /// </summary>
       private bool WIFICam = false;

       private bool boolDoc = false;
       private bool WIFIDoc = false;
       private bool record5M = false;


       /// <summary>
       /// Assigned once in the constructor with pnPosition as the container and the four annotation
       /// controls. It is null before that line, so SetFormColor and AddVeltetecControl run while
       /// it is still unset.
       /// </summary>
       KoWindow wnds;
       

        /// <summary>
        /// A Thread cannot be restarted once it has run. Starting work again needs a new Thread
        /// object, and IsAlive tells whether the current one is still running.
        /// </summary>
        private System.Threading.Thread oThread;


       /// <summary>
       /// Slideshow step of 5000 ms. A System.Timers.Timer raises Elapsed on a thread-pool thread,
       /// so its handler must marshal to the UI thread before it touches controls.
       /// </summary>
       System.Timers.Timer timerSlideshow = new System.Timers.Timer(5000);
       /// <summary>
       /// Starting picture count used before any real count is known.
       /// </summary>
       int AllPic = 999;

       /// <summary>
       /// Null until a Stopwatch is assigned. Elapsed keeps counting only between Start and Stop,
       /// and Reset or Restart clears it.
       /// </summary>
       private System.Diagnostics.Stopwatch runTime;
       /// <summary>
       /// Starts true, unlike bRecordAudio further down, which starts false.
       /// </summary>
       private bool bAudioRecord = true;
       /// <summary>
       /// A reference with no initialiser, so it is null until assigned.
       /// </summary>
       Clip capForm;
       /// <summary>
       /// 30000 ms timer; like the slideshow timer, it fires off the UI thread.
       /// </summary>
       private System.Timers.Timer StartSuccess = new System.Timers.Timer(30000);

       /// <summary>
       /// Starts null, as do the directory strings below.
       /// </summary>
       string showpictruePath=null;

       /// <summary>
       /// Created only when needed; it stays null until then, so code must check for null before
       /// using it.
       /// </summary>
       private System.Timers.Timer CheckOCR = null;

       /// <summary>
       /// These directory paths start as null. Code building paths from them must check first,
       /// because Path.Combine throws ArgumentNullException on a null part.
       /// </summary>
       string pdfDir=null;
       string pidDir = null;
       string ocrDir = null;
       string recordDir = null;
       /// <summary>
       /// Despite the b prefix, this is a string, not a bool, and it starts as null.
       /// </summary>
       string bCheck = null;

       /// <summary>
       /// Power-line setting chosen in cbPowerline.
       /// </summary>
       int powerlineVal;
       /// <summary>
       /// Both light values start at 0 explicitly.
       /// </summary>
       int backLight = 0;
       int targetLight = 0; 
       /// <summary>
       /// LED default and current levels, both starting at 0.
       /// </summary>
       int LedDef=0;
       /// <summary>
       /// Starts equal to LedDef. Until either is set, the current and default levels match.
       /// </summary>
       int LedCur=0;
        #region Test


        /// <summary>
        /// Device settings kept together as plain integers.
        /// </summary>
        struct _DEVICE
        {
            /// <summary>
            /// Struct fields cannot have initialisers, and dev is a class field. Every member
            /// starts zeroed: ints 0, strings null, bools false, IntPtr.Zero, empty Rectangle and
            /// Guid.Empty.
            /// </summary>
            public int DevId;
            public int uvc8m;
            public int snapMode;
            public int scanResolution;
            public int videoIndex;
            /// <summary>
            /// Several ints declared on one line, each zero until assigned.
            /// </summary>
            public int dwVPidVid, iFoundDevice, iIndexV, iIndexA, LedValue, DspSettingMode;
            /// <summary>
            /// Current preview and still sizes, in width and height pairs. Zero until the device
            /// reports or is given real sizes, so any ratio computed from them must guard against
            /// dividing by zero.
            /// </summary>
            public int lCurPreviewWidth, lCurPreviewHeight, lCurStillWidth, lCurStillHeight;
            /// <summary>
            /// Largest snap sizes for the 4:3 and 16:9 cases, each a width and height pair that
            /// starts at 0.
            /// </summary>
            public int Max4_3SnapWidth, Max4_3SnapHeight, Max16_9SnapWidth, Max16_9SnapHeight;
            /// <summary>
            /// The string members of the struct start as null, not empty. Code that joins them into
            /// a path must set them first.
            /// </summary>
            public string szAudioMainKey, szAudioSubKey1, szAudioSubKey2;
            public string szSnapFileExt, szSnapFileDir, szSnapFilePath;
            /// <summary>
            /// Directory, name, extension and full path of a recording, kept as separate parts.
            /// Each part starts as null.
            /// </summary>
            public string szRecordFileDir, szRecordFileName, szRecordFileExt, szRecordFilePath;
            /// <summary>
            /// An enum member of a zeroed struct holds the enum's zero value, whether or not that
            /// value is a named member.
            /// </summary>
            public oDshow.VIEW_MODE ViewMode;
            /// <summary>
            /// IntPtr.Zero until a window handle is stored. A zero handle passed to Win32 calls
            /// such as SendMessage does not refer to a real window.
            /// </summary>
            public IntPtr hwndVideo;
            /// <summary>
            /// Both rectangles start as Rectangle.Empty: zero position and zero size.
            /// </summary>
            public Rectangle rcRgn, rcDest;
            /// <summary>
            /// Both format GUIDs start as Guid.Empty, which matches no real format GUID.
            /// </summary>
            public Guid guidCurPreviewFormat, guidCurStillFormat;
            /// <summary>
            /// All three capability flags start false until set.
            /// </summary>
            public bool bEnumFromScale, bExExpSupported, bOcrSupported;
        }
        /// <summary>
        /// Name and version strings of the program; the version strings feed the window title in
        /// the constructor.
        /// </summary>
        public struct _SOFTWARE
        {
            /// <summary>
            /// Every member of this record is a reference type, so each one is null until assigned.
            /// </summary>
            public string AppName;
            /// <summary>
            /// Used as the first part of the window title in the constructor. If it is null,
            /// String.Format writes nothing for it.
            /// </summary>
            public string AppMainTilte;
            /// <summary>
            /// Five version parts joined with no separator except one dot after the major part. A
            /// multi-digit part can therefore run into its neighbour in the title.
            /// </summary>
            public string VerMajor;
            public string VerMinor;
            public string VerSub1;
            public string VerSub2;
            public string VerExt;
            /// <summary>
            /// Path and file-name strings grouped together. Each is null until assigned.
            /// </summary>
            public string IniFileName;
            public string SettingFilePath, LangFileName, AppCopyRight, AppIconPath, AppLogoPath, AppProductName;
            public string CompanyLogoPath, CompanyName, CompanyNameFull, LimitedPassword, LimitedPasswordSW, WebSite;
            public string fullMenu1, fullMenu2, fullMenu3, fullMenu4, szfmtMJPG, szfmtYUY2;
            /// <summary>
            /// Arrays are reference types. Copying the struct copies the reference, so a change to
            /// an element through a copy is seen through sw as well.
            /// </summary>
            public string[] FolderNames;
            /// <summary>
            /// The struct holds a reference to the Font, not a copy. Disposing the Font elsewhere
            /// leaves this member pointing at a disposed object.
            /// </summary>
            public Font CurFont;

        }
        
        /// <summary>
        /// Preview state: whether a preview restart is pending and which resolution is current.
        /// </summary>
        struct _PREVIEW
        {
            /// <summary>
            /// Both flags start false in the pre field below.
            /// </summary>
            public bool rePreview;
            public bool smallResolution;   
            /// <summary>
            /// Starts at 0 in pre.
            /// </summary>
            public int  PreCurRes; 
            /// <summary>
            /// A nested struct held inline. Assigning pre.ms.posx updates the field directly, but
            /// reading pre.ms into a local gives a copy.
            /// </summary>
            public _MOUSE ms;
        }
        /// <summary>
        /// Cursors and last mouse position while the preview is dragged.
        /// </summary>
        struct _MOUSE
        {
            /// <summary>
            /// Cursors created from resources or files are IDisposable. These members only hold
            /// references.
            /// </summary>
            public Cursor curDown, curUp;
            /// <summary>
            /// Last mouse coordinates; both start at 0.
            /// </summary>
            public int posx, posy;
        }
        /// <summary>
        /// Index of the board currently in use plus a flag word.
        /// </summary>
        public struct _DOC
        {
            /// <summary>
            /// Starts at 0 in doc. When used as an index into the four-entry per-board arrays,
            /// values from 0 to 3 are valid and 4 or more throws IndexOutOfRangeException.
            /// </summary>
            public int docIndex;
            public int flag;
            /// <summary>
            /// Null until assigned, like FilePath.
            /// </summary>
            public string[] FileDirs;
            public string FilePath;
        }
        
        /// <summary>
        /// The device, preview and document records are structs held by value; a copy made from
        /// them does not change the field.
        /// </summary>
        MainForm.  _DEVICE dev;
       /// <summary>
       /// Static, so one software record is shared by every MainForm instance and is readable
       /// before any form is built.
       /// </summary>
       public static MainForm. _SOFTWARE sw;
       /// <summary>
       /// Both audio flags start false.
       /// </summary>
       public bool bRecordAudio = false;
       public bool bFindAudioDev = false;
       /// <summary>
       /// Private and instance-level, unlike sw. Its members, including the nested mouse record,
       /// start zeroed.
       /// </summary>
       private MainForm. _PREVIEW pre;
        /// <summary>
        /// Public, so other classes can read doc through the form. Because _DOC is a struct, code
        /// elsewhere that changes a copy does not change this field.
        /// </summary>
        public MainForm. _DOC doc;
       
        #endregion
        #endregion
        #region 测量变量定义
        /// <summary>
        /// The flag starts false and the size starts at 0.
        /// </summary>
        private bool bMesureFlag = false;
        private int SetMesureSize = 0;
        /// <summary>
        /// Row index into Measured_output; it has to stay in the range 0 to 99.
        /// </summary>
        private int Idflag=0;
        /// <summary>
        /// Fixed table of 100 rows by 10 columns for measurement text; an Idflag at 100 or more
        /// would run past the row bound and throw IndexOutOfRangeException.
        /// </summary>
        private string[,] Measured_output=new string[100, 10];
        #endregion
        #region 构造函数
        /// <summary>
        /// Runs once per window. Every step below depends on the ones before it, so reordering the
        /// calls can leave helpers null or settings without a target.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Control.ControlCollection.Add removes the menu from its previous parent before
            // adding it. The menu then belongs to pnTopTool, which must already exist, so this
            // line must follow InitializeComponent.
            pnTopTool.Controls.Add(mnDoc);
            // Colours and the extra custom controls are set up after InitializeComponent, because
            // they work on controls the designer creates.
            SetFormColor();
            AddVeltetecControl();
            // The board window manager takes the four annotation controls in this fixed order;
            // index 0 to 3 of the per-board arrays (zoom, rotation, file path) line up with pnDoc1
            // to pnDoc4, so reordering this array shifts every board's state to another control.
            wnds = new KoWindow(pnPosition, new AxKoDrawLib.AxKoDraw[4] { pnDoc1, pnDoc2, pnDoc3, pnDoc4 });
            // Starts with a single board shown so that start-up has one visible surface; split
            // layouts are chosen later from the screen buttons.
            wnds.ScreenNumber = 1;// just for boot;
            // Defaults are applied once the board manager exists, so any default that touches the
            // boards has a target.
            SetDefValue();
            // The list wrapper is given this form's handle so it can post messages back to the
            // form; the handle is created on first access, so this must stay after
            // InitializeComponent.
            olv = new oPhotoAlbum2.oListView(lvDoc);
            olv.SetReceiveMsgWnd(this.Handle);
           
            // Created right after olv, before EventDeclare, so the file helper exists before any
            // handler can run.
            fs = new oPhotoAlbum2.Files();
            // Wraps the designer's tvFileRes, which exists only after InitializeComponent has
            // returned.
            otv = new oPhotoAlbum2.oTreeView(tvFileRes);
            // Event wiring runs after the list, file and tree helpers exist, so handlers attached
            // here never see a null helper.
            EventDeclare();
            
            // The three numeric arguments are passed to the video library as they stand; their
            // meaning is not stated here, so keep them unchanged unless the library's contract is
            // known.
            oDshow.oDshow_LibInit(43416, 0, 39423);
            // Start-up settings run after the video library has been initialised on the line
            // above.
            DefaultStatrupSetting();
            // The title is built from the static software record; every field must be set by now,
            // or the caption shows empty parts. For example, major "2", minor "1", sub parts "0"
            // and "3", ext "" give "Ver2.103".
            this.Text = String.Format("{0:s} Ver{1:s}.{2:s}{3:s}{4:s}{5:s}", sw.AppMainTilte,sw.VerMajor,sw.VerMinor,sw.VerSub1,sw.VerSub2,sw.VerExt);          
        }
        #endregion
    }
}
