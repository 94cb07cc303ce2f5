/*
 * These tests drive KoDraw boards directly, without MainForm or an application domain of their
 * own. Boards builds a KoWindow over four boards on a pane. The tests open a white picture on one
 * board and feed mouse input through Control's protected handlers. They then check the
 * modification flag, the reported zoom, the calibration text, the selection and the saved
 * pictures.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxKoDrawLib;
using Veltetec;
using Xunit;

namespace Tests
{
    public class KoDrawTests
    {
        // Four boards on a 600x400 pane, as MainForm hands pnDoc1..4 and pnPosition to KoWindow.
        static KoWindow Boards()
        {
            Panel pane = new Panel { Size = new Size(600, 400) };
            AxKoDraw[] boards = new AxKoDraw[4];
            for (int i = 0; i < 4; i++) pane.Controls.Add(boards[i] = new AxKoDraw());
            return new KoWindow(pane, boards);
        }

        // A white 300x200 picture: fitted on a 600x400 board, board (x, y) is picture (x/2, y/2).
        static string Picture() { return FormProbe.Picture(300, 200, g => g.Clear(Color.White)); }

        /// <summary>
        /// The handler is looked up on Control and invoked on c; because the method is virtual, the
        /// board's override is the one that runs.
        /// </summary>
        static void Mouse(Control c, string name, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        static void Drag(Control c, int x0, int y0, int x1, int y1)
        {
            Mouse(c, "OnMouseDown", MouseButtons.Left, x0, y0);
            Mouse(c, "OnMouseMove", MouseButtons.Left, (x0 + x1) / 2, (y0 + y1) / 2);
            Mouse(c, "OnMouseUp", MouseButtons.Left, x1, y1);
        }

        [Fact]
        public void OpensDrawsAndSavesTheEditedPicture()
        {
            AxKoDraw board = Boards().KoWindows[0];
            board.KoNewDocument(Picture(), -1);
            board.KoCanvasZoom(-1, 100);
            // The modify flag goes to 0 after opening, 1 after drawing, 0 after saving and 1 again
            // after an undo.
            Assert.Equal(0, board.KoCheckModify());
            // 0x0000FF read as a Windows COLORREF (0x00BBGGRR) is red, the colour the saved pixel
            // must have.
            board.KoSetParam(1, 0, 0x0000FF);
            board.KoSetFunctionMode(0);
            board.KoSetEntityType(1);
            // Board points 100..500 on y = 200 are picture points 50..250 on y = 100, so (150,
            // 100) lies on the stroke and (150, 50) does not.
            Drag(board, 100, 200, 500, 200);
            Assert.Equal(1, board.KoCheckModify());
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmp");
            board.KoSaveFile(saved, 0);
            Assert.Equal(0, board.KoCheckModify());
            using (Bitmap b = new Bitmap(saved))
            {
                // The file has the picture's size, not the board's.
                Assert.Equal(new Size(300, 200), b.Size);
                Assert.Equal(Color.Red.ToArgb(), b.GetPixel(150, 100).ToArgb());
                Assert.Equal(Color.White.ToArgb(), b.GetPixel(150, 50).ToArgb());
            }
            board.KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_UNDO, 0);
            Assert.Equal(1, board.KoCheckModify());
        }

        [Fact]
        public void ZoomFollowsFitAndRotationIsSaved()
        {
            AxKoDraw board = Boards().KoWindows[0];
            int zoom = 0;
            board.OnZoomChanged += (s, e) => zoom = e.nZoom;
            board.KoNewDocument(Picture(), -1);
            // Fitting 300x200 onto 600x400 gives 200 %. After a 90 degree turn the picture is
            // 200x300, and min(600/200, 400/300) gives 133 %.
            Assert.Equal(200, zoom);
            board.KoCanvasRotate(90);
            board.KoCanvasZoom(-1, 100);
            Assert.Equal(133, zoom);
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            board.KoSaveFile(saved, 0);
            // The saved file keeps the turn, so its width and height are swapped.
            using (Bitmap b = new Bitmap(saved)) Assert.Equal(new Size(200, 300), b.Size);
        }

        [Fact]
        public void CalibratedMeasureArrivesAsARecord()
        {
            AxKoDraw board = Boards().KoWindows[0];
            string record = null;
            // Each calibration line drawn is answered by defining it as 5 units labelled 5mm over
            // its screen length and making it the current calibration.
            board.OnCreateDemarcate += (s, e) =>
            {
                board.KoAddDemarcate(e.id, e.screen_length, 5f, 3, 0, "5mm");
                board.KoSetDemarcate(e.id);
            };
            board.OnAddCalcEntity += (s, e) => record = e.sContent;
            board.KoNewDocument(Picture(), -1);
            board.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
            board.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_SCALE);
            Drag(board, 100, 300, 200, 300);
            // The 100 board pixel scale line is 50 picture pixels at 200 %, so 50 pixels stand for
            // 5 mm.
            Assert.Equal("1,5\n1,100,5,50,0,5mm\n", board.KoGetDemarcate());
            board.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_VIRTUALLINE);
            // A 300 board pixel line is 150 picture pixels, so 150 / 50 x 5 = 15.00 mm; its record
            // arrives through OnAddCalcEntity.
            Drag(board, 100, 100, 100, 400);
            Assert.Equal("KoDraw\r\nid=1\r\ntype=48\r\nindex=1\r\nlength=15.00mm\r\n", record);
        }

        [Fact]
        public void ClicksSelectTheBoard()
        {
            KoWindow wnds = Boards();
            // ScreenNumber 4 lays out all four boards. A right button release on board 2 selects
            // it and reports x in screen coordinates. A left press on board 1 then selects that
            // board.
            wnds.ScreenNumber = 4;
            int x = 0;
            wnds.KoWindows[2].OnRButtonUP += (s, e) => x = e.x;
            Mouse(wnds.KoWindows[2], "OnMouseUp", MouseButtons.Right, 10, 10);
            Assert.Equal(2, wnds.SelectedWindowIndex);
            Assert.Equal(wnds.KoWindows[2].PointToScreen(new Point(10, 10)).X, x);
            Mouse(wnds.KoWindows[1], "OnMouseDown", MouseButtons.Left, 10, 10);
            Assert.Equal(1, wnds.SelectedWindowIndex);
        }
    }
}
