/*
 * Each test makes a Probe in an application domain of its own, where the probe shows MainForm and
 * puts a fresh 300x200 white picture on board pnDoc1, with a black square for the fill test. Tools
 * are picked through their buttons' OnClick or MainForm's handlers. Mouse input goes straight to
 * the board's protected mouse methods in picture coordinates. The result is read back by saving
 * the board and testing its pixels. Run turns a failure inside the job into text and disposes the
 * form, so each Fact only asserts that the text is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxKoDrawLib;
using Xunit;

namespace Tests
{
    // Editing jobs of the document tab, through MainForm's own handlers on its first board holding a
    // 300x200 picture at 100 %: board point = picture point + half the margin.
    public class KoDrawEditTests
    {
        public class Probe : FormProbe
        {
            // A button of the form clicked: an oCheckButton toggles, then its Click reaches MainForm.
            void Click(string button) { Call(Get(form, button), "OnClick", EventArgs.Empty); }

            /// <summary>
            /// Shifts picture coordinates by half of the board's spare width and height. For
            /// example, on a 500x400 client area, picture point (50, 50) becomes board point (150,
            /// 150).
            /// </summary>
            void Mouse(string name, int x, int y)
            {
                Call(board, name, new MouseEventArgs(MouseButtons.Left, 1, x + (board.ClientSize.Width - 300) / 2, y + (board.ClientSize.Height - 200) / 2, 0));
            }

            /// <summary>
            /// A single move at the midpoint between the press and the release is enough for the
            /// tools here; Drag(50, 50, 250, 50) moves through (150, 50).
            /// </summary>
            void Drag(int x0, int y0, int x1, int y1)
            {
                Mouse("OnMouseDown", x0, y0);
                Mouse("OnMouseMove", (x0 + x1) / 2, (y0 + y1) / 2);
                Mouse("OnMouseUp", x1, y1);
            }

            /// <summary>
            /// This is called before Run, so a failure while showing the form or opening the
            /// picture is thrown rather than returned as text.
            /// </summary>
            void Open(bool square)
            {
                Show();
                string path = Picture(300, 200, g =>
                {
                    g.Clear(Color.White);
                    if (square) g.FillRectangle(Brushes.Black, 100, 50, 100, 100);
                });
                // The board is taken by name from pnPosition rather than from KoWindow's
                // selection, so every test draws on the first board.
                board = (AxKoDraw)Get<Control>("pnPosition").Controls["pnDoc1"];
                // The zoom argument 100 keeps picture pixels one to one with board pixels, which
                // the offset in Mouse relies on.
                board.KoNewDocument(path, 100);
            }

            /// <summary>
            /// Any colour other than pure white counts, so blended edges and translucent strokes
            /// count as ink.
            /// </summary>
            static bool Ink(Bitmap b, int x, int y) { return b.GetPixel(x, y).ToArgb() != Color.White.ToArgb(); }

            /// <summary>
            /// The strokes lie on y = 50 and y = 150, from x = 50 to 250. The pencil is clicked
            /// again at the end so that the next tool button starts with the pencil released.
            /// </summary>
            void TwoStrokes()
            {
                Click("btPencil");
                Drag(50, 50, 250, 50);
                Drag(50, 150, 250, 150);
                Click("btPencil");
            }

            public string SelectMoveCopyPasteUndo()
            {
                Open(false);
                return Run(() =>
                {
                    TwoStrokes();
                    int selected = 0;
                    // OnSelectObject reports the picked entity's type; 1 is the value the
                    // assertion expects for a pencil stroke.
                    board.OnSelectObject += (s, e) => selected = e.entity_type;
                    Click("btSelectobject");
                    // Grabbing the top stroke at its middle and dragging it 50 px down leaves it
                    // on y = 100.
                    Drag(150, 50, 150, 100);
                    Assert.Equal(1, selected);
                    Handler("btDocCopy_Click");
                    Handler("btDocPaste_Click");
                    // After the paste, the copy is expected 16 px to the right of and below the
                    // moved stroke, hence the check at (166, 116), while y = 50 is left empty.
                    using (Bitmap b = Saved())
                    {
                        Assert.False(Ink(b, 150, 50));
                        Assert.True(Ink(b, 150, 100) && Ink(b, 166, 116) && Ink(b, 150, 150));
                    }
                    // The first undo removes the paste and the second removes the move, so both
                    // strokes are back on y = 50 and y = 150.
                    Handler("btUndo_Click");
                    Handler("btUndo_Click");
                    using (Bitmap b = Saved())
                    {
                        Assert.True(Ink(b, 150, 50) && Ink(b, 150, 150));
                        Assert.False(Ink(b, 150, 100) || Ink(b, 166, 116));
                    }
                });
            }

            public string ObjectAndAreaErase()
            {
                Open(false);
                return Run(() =>
                {
                    TwoStrokes();
                    // The click one pixel below the top stroke, near its right end, picks that
                    // stroke, and object erase removes it whole, so it is gone even at x = 60.
                    Click("btObjectEarse");
                    Mouse("OnMouseDown", 240, 51);
                    Mouse("OnMouseUp", 240, 51);
                    Click("btObjectEarse");
                    // The box x 100..200, y 130..170 covers only the middle of the lower stroke,
                    // so its ends at x = 60 and x = 240 stay inked.
                    Click("btAreaEarse");
                    Drag(100, 130, 200, 170);
                    using (Bitmap b = Saved())
                    {
                        Assert.False(Ink(b, 60, 50) || Ink(b, 150, 50) || Ink(b, 150, 150));
                        Assert.True(Ink(b, 60, 150) && Ink(b, 240, 150));
                    }
                });
            }

            public string WidthTransparencyAndStyle()
            {
                Open(false);
                return Run(() =>
                {
                    ((TrackBar)Get(form, "tbLWidth")).Value = 8;
                    // Setting Value does not raise Scroll, so the handler is called here as a
                    // user's move of the slider would call it.
                    Handler("tbLWidth_Scroll");
                    ((TrackBar)Get(form, "tbTParent")).Value = 128;
                    Handler("tbTParent_Scroll");
                    Click("btPencil");
                    Drag(50, 50, 250, 50);
                    ((RadioButton)Get(form, "rbLineFontdz")).Checked = true;
                    Drag(50, 150, 250, 150);
                    using (Bitmap b = Saved())
                    {
                        Color c = b.GetPixel(150, 50);
                        // Width 8 puts ink 3 px above and below the centre line. A translucent
                        // colour over white is neither fully saturated nor gray, so the spread
                        // between its highest and lowest channel falls between 60 and 200.
                        Assert.True(Ink(b, 150, 47) && Ink(b, 150, 53));
                        Assert.InRange(Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)), 60, 200);
                        int inked = 0;
                        // Of the 180 pixels from x = 60 to 239, 40 to 160 inked means the second
                        // stroke has both ink and gaps.
                        for (int x = 60; x < 240; x++) if (Ink(b, x, 150)) inked++;
                        Assert.InRange(inked, 40, 160);
                    }
                });
            }

            public string FillTheClickedRegion()
            {
                Open(true);
                return Run(() =>
                {
                    Click("btFill");
                    // The click at (20, 20) lies outside the square, which covers 100..200 by
                    // 50..150.
                    Mouse("OnMouseDown", 20, 20);
                    Mouse("OnMouseUp", 20, 20);
                    using (Bitmap b = Saved())
                    {
                        // The same colour at the opposite corner shows that the flood went round
                        // the square, and a black centre shows that it did not enter it.
                        Assert.True(Ink(b, 20, 20) && Ink(b, 280, 180));
                        Assert.Equal(b.GetPixel(20, 20), b.GetPixel(280, 180));
                        Assert.Equal(Color.Black.ToArgb(), b.GetPixel(150, 100).ToArgb());
                    }
                });
            }

            public string HeartAndArrowedLine()
            {
                Open(false);
                return Run(() =>
                {
                    Click("btHeart");
                    Drag(20, 20, 120, 120);
                    Click("btHeart");
                    Click("btLineArrow");
                    Drag(150, 100, 250, 100);
                    using (Bitmap b = Saved())
                    {
                        // For a heart dragged over 20..120, the box's corners and a point inside
                        // stay white, while the bottom tip (70, 118) and the left side (20, 55)
                        // are inked.
                        Assert.False(Ink(b, 21, 21) || Ink(b, 119, 119) || Ink(b, 70, 60));
                        Assert.True(Ink(b, 70, 118) && Ink(b, 20, 55));
                        // Ink 4 px above and below the line near its end at x = 240, but none near
                        // its start at x = 170, shows that the line ends in a head.
                        Assert.True(Ink(b, 240, 104) && Ink(b, 240, 96));
                        Assert.False(Ink(b, 170, 104));
                    }
                });
            }

            public string TypedTextIsKept()
            {
                Open(false);
                return Run(() =>
                {
                    Click("btInsertText");
                    // The drag opens a TextBox as the board's first child. Pressing the mouse
                    // elsewhere ends editing, which removes the TextBox.
                    Drag(50, 50, 250, 120);
                    TextBox edit = (TextBox)board.Controls[0];
                    edit.Text = "Hello";
                    Mouse("OnMouseDown", 280, 180);
                    Assert.Equal(0, board.Controls.Count);
                    using (Bitmap b = Saved())
                    {
                        int inked = 0;
                        for (int y = 50; y < 120; y++)
                            for (int x = 50; x < 250; x++)
                                if (Ink(b, x, y)) inked++;
                        // The box holds 200 x 70 = 14000 pixels; between 20 and 5000 inked pixels
                        // means text was drawn without filling the box.
                        Assert.InRange(inked, 20, 5000);
                    }
                });
            }

            public string FullScreenAndEscape()
            {
                Open(false);
                return Run(() =>
                {
                    Size size = board.Size;
                    // The handler runs with tabMain on its third page.
                    Get<TabControl>("tabMain").SelectedIndex = 2;
                    Handler("btFullScreen_Click");
                    // Full screen moves the board onto another, screen-sized form. Esc sent
                    // through OnPreviewKeyDown puts the board back on MainForm at its old size.
                    Assert.NotSame(form, board.FindForm());
                    Assert.Equal(Screen.FromControl(board).Bounds.Size, board.Size);
                    Call(board, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Escape));
                    Assert.Same(form, board.FindForm());
                    Assert.Equal(size, board.Size);
                });
            }
        }

        /// <summary>
        /// A new domain for each test gives each test its own MainForm and its own program statics.
        /// </summary>
        static Probe Start() { return FormProbe.Create<Probe>(); }

        // Two strokes; one is selected (OnSelectObject) and dragged, copied and pasted (three
        // strokes); two undos leave the first two where they were drawn.
        [Fact]
        public void SelectMoveCopyPasteUndo() { Assert.Null(Start().SelectMoveCopyPasteUndo()); }

        // Object erase removes the clicked stroke whole; area erase clears only the dragged box.
        [Fact]
        public void ObjectAndAreaErase() { Assert.Null(Start().ObjectAndAreaErase()); }

        // Width 8 and transparency 128 give a wide translucent stroke; the dashed style leaves gaps.
        [Fact]
        public void WidthTransparencyAndStyle() { Assert.Null(Start().WidthTransparencyAndStyle()); }

        // A click with the fill tool floods the region around it, up to the black square.
        [Fact]
        public void FillTheClickedRegion() { Assert.Null(Start().FillTheClickedRegion()); }

        // The heart is its outline, not its box; the arrowed line ends in a head.
        [Fact]
        public void HeartAndArrowedLine() { Assert.Null(Start().HeartAndArrowedLine()); }

        // The text typed in the edit box is drawn into the board when editing ends.
        [Fact]
        public void TypedTextIsKept() { Assert.Null(Start().TypedTextIsKept()); }

        // Full screen moves the board onto a screen-sized window; Esc puts it back.
        [Fact]
        public void FullScreenAndEscape() { Assert.Null(Start().FullScreenAndEscape()); }
    }
}
