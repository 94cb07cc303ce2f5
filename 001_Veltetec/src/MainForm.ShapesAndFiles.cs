/*
 * Click handlers for the main form's shape, tool, measurement and document buttons, each acting on
 * the AxKoDraw controls in wnds.KoWindows. Shape and measurement buttons are toggles: when
 * selected they put every window into draw mode with one entity type, and when deselected they put
 * every window back into move mode. Measurement buttons also make sure the shared floating result
 * form frf is showing and select a tab on it. Document handlers read and write two per-window
 * arrays, CurFilePath and rotateDegree, both indexed by wnds.SelectedWindowIndex, save through
 * KoSaveFile and keep the olv list view in step. Prompts come from MsgFromIni2, whose int result
 * is compared with MessageBoxButtons values, and saved PDFs go to doc.FileDirs[1] while images go
 * to doc.FileDirs[0].
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;
using System.Timers;
using System.Data.OleDb;

namespace Veltetec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pattern repeated by every shape toggle below: if the button is selected, each window
        /// gets draw mode and then this handler's entity type, so whichever window takes the mouse
        /// draws the same shape. If it is deselected, each window returns to move mode, and the
        /// entity type it held stays set.
        /// </summary>
        private void btRightTri_Click(object sender, EventArgs e)
        {
            if (btRightTri.Selected == true)
            {
                // The loop covers every window, not only the selected one, so changing windows
                // keeps the chosen shape; with an empty KoWindows the click changes nothing.
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_RIGHTTRIANGLE);
                }
            }
            else if (btRightTri.Selected == false)
            {
                // Deselecting resets all windows to move mode, including any that another tool had
                // put into select or pen mode.
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Same toggle as the right triangle, drawing KOENTITY_CONCENTRICCIRCLES.
        /// </summary>
        private void btConcentriCircles_Click(object sender, EventArgs e)
        {
            if (btConcentriCircles.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)                
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CONCENTRICCIRCLES);
                }
            }
            else if (btConcentriCircles.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Plain ellipse shape; the measured ellipse button further down uses
        /// KOENTITY_ELLIPSE_CALC, so the two buttons create different entity types.
        /// </summary>
        private void btEllipse_Click(object sender, EventArgs e)
        {
            if (btEllipse.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)                
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_ELLIPSE);
                }
            }
            else if (btEllipse.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Cylinder toggle; the same draw/move switch applied to every window.
        /// </summary>
        private void btCylinder_Click(object sender, EventArgs e)
        {
            if (btCylinder.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CYLINDER);
                }
            }
            else if (btCylinder.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Cube toggle, following the same pattern with KOENTITY_CUBE.
        /// </summary>
        private void btCube_Click(object sender, EventArgs e)
        {
            if (btCube.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CUBE);
                }
            }
            else if (btCube.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// The button is named btLingStation but selects KOENTITY_POINTLIGHT, so a search for one
        /// name will not find the other.
        /// </summary>
        private void btLingStation_Click(object sender, EventArgs e)
        {
            if (btLingStation.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_POINTLIGHT);
                }
            }
            else if (btLingStation.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Text entity toggle using KOENTITY_STRING; the rest matches the other shape buttons.
        /// </summary>
        private void btString_Click(object sender, EventArgs e)
        {
            if (btString.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_STRING);
                }
            }
            else if (btString.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Hollow arc toggle with KOENTITY_HOLLOWARC.
        /// </summary>
        private void btHollowArc_Click(object sender, EventArgs e)
        {
            if (btHollowArc.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_HOLLOWARC);
                }
            }
            else if (btHollowArc.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Moon shape toggle with KOENTITY_MOON.
        /// </summary>
        private void btMoon_Click(object sender, EventArgs e)
        {
            if (btMoon.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_MOON);
                }
            }
            else if (btMoon.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// The button name says SmilingFace, and the entity constant is KOENTITY_SMILEFACE.
        /// </summary>
        private void btSmilingFace_Click(object sender, EventArgs e)
        {
            if (btSmilingFace.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_SMILEFACE);
                }
            }
            else if (btSmilingFace.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Heart shape toggle with KOENTITY_HEART.
        /// </summary>
        private void btHeart_Click(object sender, EventArgs e)
        {
            if (btHeart.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_HEART);
                }
            }
            else if (btHeart.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Folding angle toggle with KOENTITY_FOLDINGANGLE.
        /// </summary>
        private void btFoldingAngle_Click(object sender, EventArgs e)
        {
            if (btFoldingAngle.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_FOLDINGANGLE);
                }
            }
            else if (btFoldingAngle.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Inhibit sign toggle with KOENTITY_INHIBIT.
        /// </summary>
        private void btInhibit_Click(object sender, EventArgs e)
        {
            if (btInhibit.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_INHIBIT);
                }
            }
            else if (btInhibit.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Cross shape toggle with KOENTITY_CROSS.
        /// </summary>
        private void btCross_Click(object sender, EventArgs e)
        {
            if (btCross.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CROSS);
                }
            }
            else if (btCross.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Lightning shape toggle, the last of the plain shape buttons.
        /// </summary>
        private void btLightning_Click(object sender, EventArgs e)
        {
            if (btLightning.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_LIGHTNING);
                }
            }
            else if (btLightning.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Tool buttons are plain clicks, not toggles: FindControl(tabpDoc) runs first, then
        /// KoUseTool places one drawing tool on the selected window only, and then every window is
        /// put in move mode, so a shape toggle left in draw mode no longer draws.
        /// </summary>
        private void btToolRuler_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            // SelectedWindowIndex must be a valid index into KoWindows; an out-of-range value
            // throws here, before the move-mode loop runs.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)KoDrawLib.KoUseTool2.KOTOOL2_RULE);
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
            }
        }

        /// <summary>
        /// Protractor tool, same order of steps as the ruler.
        /// </summary>
        private void btToolProtractor_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)KoDrawLib.KoUseTool2.KOTOOL2_PROTRACTOR);
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
            }
        }

        /// <summary>
        /// Compasses tool, same order of steps as the ruler.
        /// </summary>
        private void btToolCompasses_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)KoDrawLib.KoUseTool2.KOTOOL2_COMPASSES);
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
            }
        }

        /// <summary>
        /// 30-degree set square tool via KOTOOL2_30SET.
        /// </summary>
        private void btTool30triangle_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)KoDrawLib.KoUseTool2.KOTOOL2_30SET);
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
            }
        }

        /// <summary>
        /// 45-degree set square tool via KOTOOL2_45SET.
        /// </summary>
        private void btTool45triangle_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)KoDrawLib.KoUseTool2.KOTOOL2_45SET);
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
            }
        }

        /// <summary>
        /// The button name says LinearEquations while the entity constant is KOEUTITY_INEQUALITY;
        /// the constant decides what gets drawn.
        /// </summary>
        private void btLinearEquations_Click(object sender, EventArgs e)
        {
            if (btLinearEquations.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOEUTITY_INEQUALITY);
                }
            }
            else if (btLinearEquations.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Selecting this button sets every window to draw KOERNTITY_ALBEQUATION entities, in the
        /// same way as the shape toggles above.
        /// </summary>
        private void btAbsEquations_Click(object sender, EventArgs e)
        {
            if (btAbsEquations.Selected == true)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOERNTITY_ALBEQUATION);
                }
            }
        }

        /// <summary>
        /// Measurement toggle. All measurement buttons share one floating result form held in frf,
        /// which is created on first use and created again after the user closes it, because a
        /// closed modeless form reports IsDisposed. Tab 0 is then selected, and every window is set
        /// to draw KOENTITY_VIRTUALLINE.
        /// </summary>
        private void btCalcLine_Click(object sender, EventArgs e)
        {            
            if (btCalcLine.Selected == true)
            {
                // The null test covers the first click and IsDisposed covers a closed form;
                // calling Show on a disposed form would throw ObjectDisposedException.
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    // MesureSetting runs after frf is assigned and before Show, so it works on the
                    // new instance before that instance appears.
                    this.MesureSetting();
                    // Show(this) makes the main form the owner, so the result form stays above it
                    // and closes with it.
                    frf.Show(this);
                }
                // Tab 0 is selected on every click, even when the form already existed and the
                // user had moved to another tab.
                frf.tabControl2.SelectedIndex = 0;

                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_VIRTUALLINE);
                }
            }
            else if (btCalcLine.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Fold measurement: same form handling as the line measurement, with KOENTITY_FOLD.
        /// </summary>
        private void btCalcFold_Click(object sender, EventArgs e)
        {
            if (btCalcFold.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;

                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_FOLD);
                }
            }
            else if (btCalcFold.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Centre distance measurement, with KOENTITY_CENTERDIST and tab 0.
        /// </summary>
        private void btCalcCenterDist_Click(object sender, EventArgs e)
        {
            if (btCalcCenterDist.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CENTERDIST);
                }
            }
            else if (btCalcCenterDist.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// The pie button measures with KOENTITY_ARCCALC.
        /// </summary>
        private void btCalcPie_Click(object sender, EventArgs e)
        {
            if (btCalcPie.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
            
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_ARCCALC);
                }
            }
            else if (btCalcPie.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Angle measurement with KOENTITY_ANGLE; the four-point variant below uses
        /// KOENTITY_ANGLECALC.
        /// </summary>
        private void btCalcAngle_Click(object sender, EventArgs e)
        {
            if (btCalcAngle.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_ANGLE);
                }
            }
            else if (btCalcAngle.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Four-point angle measurement with KOENTITY_ANGLECALC.
        /// </summary>
        private void btCalc4PtAngle_Click(object sender, EventArgs e)
        {
            if (btCalc4PtAngle.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_ANGLECALC);
                }
            }
            else if (btCalc4PtAngle.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Rectangle measurement. Both branches make sure frf exists and select tab 0; only the
        /// selected branch sets the draw mode and KOENTITY_RECTANGLE.
        /// </summary>
        private void btCalcRectangle_Click(object sender, EventArgs e)
        {
            if (btCalcRectangle.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_RECTANGLE);
                }
            }
            else if (btCalcRectangle.Selected == false)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Polygon measurement with KOENTITY_POLYGON.
        /// </summary>
        private void btCalcPolygon_Click(object sender, EventArgs e)
        {
            if (btCalcPolygon.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_POLYGON);
                }
            }
            else if (btCalcPolygon.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// The round button measures with KOENTITY_CIRCLE.
        /// </summary>
        private void btCalcRound_Click(object sender, EventArgs e)
        {
            if (btCalcRound.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
               
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_CIRCLE);
                }
            }
            else if (btCalcRound.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Parallel distance measurement with KOENTITY_PARALLELDIST.
        /// </summary>
        private void btCalcParallelDist_Click(object sender, EventArgs e)
        {
            if (btCalcParallelDist.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_PARALLELDIST);
                }
            }
            else if (btCalcParallelDist.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Ellipse measurement uses KOENTITY_ELLIPSE_CALC, which is separate from the plain ellipse
        /// shape.
        /// </summary>
        private void btCalcEllipse_Click(object sender, EventArgs e)
        {
            if (btCalcEllipse.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                frf.tabControl2.SelectedIndex = 0;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_ELLIPSE_CALC);
                }
            }
            else if (btCalcEllipse.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Scale (demarcate) toggle. It opens the same result form but draws KOENTITY_SCALE.
        /// </summary>
        private void btDemarcate_Click(object sender, EventArgs e)
        {
            if (btDemarcate.Selected == true)
            {
                if (frf == null || frf.IsDisposed)
                {
                    frf = new FloatResultForm();
                    this.MesureSetting();
                    frf.Show(this);
                }
                // Unlike the measurement buttons, which show tab 0, this button selects the second
                // tab (index 1) of tabControl2.
                frf.tabControl2.SelectedIndex = 1;
                
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_DRAW);
                    item.KoSetEntityType((int)KoDrawLib.KoEntityType.KOENTITY_SCALE);
                }
            }
            else if (btDemarcate.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Selection toggle: selecting switches every window to select mode without setting an
        /// entity type; deselecting returns every window to move mode.
        /// </summary>
        private void btSelectobject_Click(object sender, EventArgs e)
        {
            if (btSelectobject.Selected == true)
            {           

                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_SELECT);
                }
            }
            else if (btSelectobject.Selected == false)
            {
                foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
                {
                    item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);
                }
            }
        }

        /// <summary>
        /// Undo acts only on the selected window's entities; the second argument is passed as 0.
        /// </summary>
        private void btUndo_Click(object sender, EventArgs e)
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_UNDO, 0);
        }

        /// <summary>
        /// Redo, also only for the selected window.
        /// </summary>
        private void btRedo_Click(object sender, EventArgs e)
        {
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_REDO, 0);
        }
   
        /// <summary>
        /// Starts a new document in the selected window. If the window has unsaved changes, the
        /// user is asked first and may cancel, discard or save. Afterwards the window's CurFilePath
        /// and rotateDegree entries are cleared.
        /// </summary>
        private void btDocNew_Click(object sender, EventArgs e)
        {
            // KoCheckModify returning non-zero means the window has changes; zero skips the prompt
            // and goes straight to the reset at the end.
            int CheckValue = wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify();
            bool checkBool = CheckValue != 0;
            if (checkBool)
            {
                // MsgFromIni2(27) returns an int compared with MessageBoxButtons values used as
                // plain codes. OK (0) or OKCancel (1) abandons the new document, YesNoCancel (3)
                // discards, and AbortRetryIgnore (2) saves first. Any other value falls through to
                // the reset.
                int b_msg2 = MsgFromIni2(27);
                switch (b_msg2)
                {
                    case (int)MessageBoxButtons.OK:
                    case (int)MessageBoxButtons.OKCancel:
                        return;
                    case (int)MessageBoxButtons.YesNoCancel:
                        // Discarding clears the stored path and rotation, so a later save prompts
                        // for a name instead of writing over the old file.
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(string.Empty, -1);
                        CurFilePath[wnds.SelectedWindowIndex] = string.Empty;
                        rotateDegree[wnds.SelectedWindowIndex] = 0;
                        break;
                    case (int)MessageBoxButtons.AbortRetryIgnore:
                        // An empty path means the drawing was never saved, so a target is asked
                        // for; otherwise the drawing is saved in place.
                        if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
                        {
                            SaveFileDialog sdg00 = new SaveFileDialog();
                            // The filter has four pairs, so FilterIndex 1 to 4 stands for jpg,
                            // bmp, png and pdf.
                            string filter00 = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf"; 
                            sdg00.InitialDirectory = doc.FileDirs[0];
                            sdg00.Filter = filter00;
                            if (sdg00.ShowDialog() == DialogResult.OK)
                            {
                                // SaveFileDialog has already confirmed overwriting; the old file
                                // goes through olv.DelteFilesFromFilePath before KoSaveFile writes
                                // the new one.
                                if (File.Exists(sdg00.FileName))
                                {
                                    olv.DelteFilesFromFilePath(sdg00.FileName);
                                }

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(sdg00.FileName, 0);

                                string DirectoryName = Path.GetDirectoryName(sdg00.FileName);

                                // Only a save into one of the two managed folders is added to the
                                // list view and stored in CurFilePath; a save anywhere else leaves
                                // the path empty. The test is an exact string compare with
                                // GetDirectoryName, which returns no trailing separator.
                                if ((DirectoryName == doc.FileDirs[0]) || 
                                    (DirectoryName == doc.FileDirs[1]))
                                {
                                    olv.LoadDoc2ListView(sdg00.FileName, IntPtr.Zero);
                                    CurFilePath[wnds.SelectedWindowIndex] = sdg00.FileName;
                                }
                            }
                            else
                            {
                                // Cancelling the save dialog also cancels the new document, so the
                                // unsaved drawing is kept.
                                return;
                            }
                        }
                        else
                        {
                            // Saving in place reports the existing path with
                            // WhenFileBeChangedInFolder, while new files are added with
                            // LoadDoc2ListView.
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                            olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                        }
                break;
                }
            }
            // Reached when there were no changes, after a save, or for a prompt code not listed
            // above. KoNewDocument with an empty name and -1 starts a new document, and the path
            // and rotation for this window index are reset with it.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(string.Empty, -1);
            CurFilePath[wnds.SelectedWindowIndex] = string.Empty;
            rotateDegree[wnds.SelectedWindowIndex] = 0;
        }

        /// <summary>
        /// Saves the selected window. A document with a stored path is saved in place. Otherwise
        /// the user is asked for a name, and the file is always placed in one of the two managed
        /// folders.
        /// </summary>
        private void btDocSave_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);

            // A stored path is only set by earlier saves or opens into the managed folders, so an
            // in-place save stays inside them.
            if (!string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
            {
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
            }
            else
            {
                // The dialog starts in FileDirs[0], but only the file name from its result is
                // kept.
                SaveFileDialog sdg00 = new SaveFileDialog();
                string filter00 = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf"; 
                sdg00.InitialDirectory = doc.FileDirs[0];
                sdg00.Filter = filter00;

                if (sdg00.ShowDialog() == DialogResult.OK)
                {
                    string FilePath;
                    
                    // FilterIndex is 1-based and 4 is the pdf pair, so PDFs go to FileDirs[1] and
                    // the three image types go to FileDirs[0]. The folder is chosen by the
                    // selected filter, not by the extension the user typed.
                    if (sdg00.FilterIndex == 4)
                        FilePath = doc.FileDirs[1];
                    else
                        FilePath = doc.FileDirs[0];

                    string chosenName = sdg00.FileName;
                    // Only the file name survives. For example, choosing a.png in some other
                    // folder with the png filter gives FileDirs[0]\a.png.
                    sdg00.FileName = System.IO.Path.Combine(FilePath, System.IO.Path.GetFileName(sdg00.FileName));
                    
                    if (File.Exists(sdg00.FileName))
                    {
                        // The dialog only confirmed overwriting in the folder the user browsed to,
                        // so a different target in the managed folder is confirmed here.
                        if (!string.Equals(chosenName, sdg00.FileName, StringComparison.OrdinalIgnoreCase) &&
                            MsgFromIni2(39) != (int)MessageBoxButtons.AbortRetryIgnore)
                            return;
                        // This is reached when the user confirmed, or when the target matches the
                        // chosen path case-insensitively (A.PNG and a.png count as the same). The
                        // old file then goes through olv before the new save.
                        olv.DelteFilesFromFilePath(sdg00.FileName);
                    }

                    // KoSaveFile receives the redirected path, not the one shown in the dialog.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(sdg00.FileName, 0);


                    string DirectoryName = Path.GetDirectoryName(sdg00.FileName);

                    // Because the target was placed in one of the two folders, this test passes
                    // whenever the FileDirs entries have the same form that GetDirectoryName
                    // returns, for example no trailing separator.
                    if ((DirectoryName == doc.FileDirs[0]) || 
                        (DirectoryName == doc.FileDirs[1]))
                    {
                        olv.LoadDoc2ListView(sdg00.FileName, IntPtr.Zero);
                        CurFilePath[wnds.SelectedWindowIndex] = sdg00.FileName;
                    }
                }
            }     
            // This runs whether the file was saved in place, saved through the dialog or the
            // dialog was cancelled. The rotation slider and this window's stored rotation go back
            // to 0, and all windows return to move mode.
            tbDRotate.Value = 0;
            rotateDegree[wnds.SelectedWindowIndex] = 0;
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_MOVE);                
            }
        }

        /// <summary>
        /// Opens a file into the selected window, offering to save unsaved changes first. A file
        /// from a folder beside FileDirs[0] is opened in place. Any other file is imported by
        /// loading it and saving a copy into a managed folder.
        /// </summary>
        private void btDocOpen_Click(object sender, EventArgs e)
        {
            // FindControl is given tabDEdit here, while the other document buttons pass tabpDoc.
            FindControl(tabDEdit);
            
            int CheckValue = wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify();
            bool checkBool = CheckValue != 0;
            if (checkBool)
            {
                // Only the AbortRetryIgnore code (2) from MsgFromIni2(20) saves first. Every other
                // code goes on to the open dialog without saving, as does a cancelled save dialog.
                int b_msg2 = MsgFromIni2(20);
                switch (b_msg2)
                {
                    case (int)MessageBoxButtons.AbortRetryIgnore:
                        {
                            // The save steps match the new-document handler: ask for a name when
                            // there is no stored path, otherwise save in place and notify olv.
                            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
                            {
                                SaveFileDialog sdg00 = new SaveFileDialog();
                                string filter00 = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
                                sdg00.InitialDirectory = doc.FileDirs[0];
                                sdg00.Filter = filter00;

                                if (sdg00.ShowDialog() == DialogResult.OK)
                                {
                                    if (File.Exists(sdg00.FileName))
                                    {
                                        olv.DelteFilesFromFilePath(sdg00.FileName);
                                    }

                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(sdg00.FileName, 0);

                                    string DirectoryName = Path.GetDirectoryName(sdg00.FileName);

                                    if ((DirectoryName == doc.FileDirs[0]) || 
                                        (DirectoryName == doc.FileDirs[1]))
                                    {
                                        olv.LoadDoc2ListView(sdg00.FileName, IntPtr.Zero);
                                        CurFilePath[wnds.SelectedWindowIndex] = sdg00.FileName;
                                    }
                                }
                            }
                            else
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                                olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                            }
                        
                        }
                        break;
                }      
            }
            // The same four-type filter as saving; FileName is cleared so the previous choice is
            // not preselected.
            string filter = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
            openFileDialog1.Filter = filter;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file's grandparent folder is compared with the parent of FileDirs[0],
                // so any file in a folder that shares that parent, FileDirs[0] included, opens in
                // place. Example: with FileDirs[0] = Root\Img, the file Root\Pdf\x.pdf gives Root
                // on both sides.
                if ((Path.GetDirectoryName(Path.GetDirectoryName(openFileDialog1.FileName)) == Path.GetDirectoryName(doc.FileDirs[0])))
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(openFileDialog1.FileName, -1);
                    CurFilePath[wnds.SelectedWindowIndex] = openFileDialog1.FileName;
                    rotateDegree[wnds.SelectedWindowIndex] = 0;
                    // This return skips the pen-mode loop at the end of the method.
                    return;
                }
                else
                {
                    string FolderPath;
                    
                    // The import target is chosen by extension, compared in lower case: .pdf goes
                    // to FileDirs[1] and everything else to FileDirs[0].
                    if (Path.GetExtension(openFileDialog1.FileName).ToLower() == ".pdf")
                        FolderPath = doc.FileDirs[1];
                    else
                        FolderPath = doc.FileDirs[0];
                    
                    string filePathNew = Path.Combine(FolderPath, Path.GetFileName(openFileDialog1.FileName));

                    if (File.Exists(filePathNew))
                    {
                        // For an existing copy, MsgFromIni2(39) codes 0, 1 and 3 cancel the
                        // import, and 2 removes the old copy through olv. Any other code
                        // continues, and KoSaveFile then writes over it.
                        int overwrite = MsgFromIni2(39);
                        switch (overwrite)
                        {
                            case (int)MessageBoxButtons.OK:
                            case (int)MessageBoxButtons.OKCancel:
                            case (int)MessageBoxButtons.YesNoCancel:
                                return;
                            case (int)MessageBoxButtons.AbortRetryIgnore:
                                olv.DelteFilesFromFilePath(filePathNew);
                                break;
                        }
                    }

                    // The source file is loaded first and then saved under the managed folder, so
                    // the import writes a copy and nothing in this method writes to the source.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(openFileDialog1.FileName, -1);

                    string filePath;
                    // The target path is rebuilt with the same pdf rule as FolderPath;
                    // lower-casing the whole name before taking the extension gives the same
                    // result.
                    if (Path.GetExtension(openFileDialog1.FileName.ToLower()) == ".pdf")
                        filePath = Path.Combine(doc.FileDirs[1], Path.GetFileName(openFileDialog1.FileName));
                    else
                        filePath = Path.Combine(doc.FileDirs[0], Path.GetFileName(openFileDialog1.FileName));
                    
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(filePath, 0);
                    CurFilePath[wnds.SelectedWindowIndex] = filePath;
                    rotateDegree[wnds.SelectedWindowIndex] = 0;
                    // The new copy is added to the list view, and CurFilePath now points at the
                    // copy, not at the source.
                    olv.LoadDoc2ListView(filePath, IntPtr.Zero);
                }
            }
            // Reached after an import or a cancelled open dialog; every window is left in pen
            // mode.
            foreach (AxKoDrawLib.AxKoDraw item in wnds.KoWindows)
            {
                item.KoSetFunctionMode((int)KoDrawLib.KoFunctionMode.KOMOUSEFUNCTION_PEN);
            }
        }

        /// <summary>
        /// Copy acts on the selected window's entities only, after FindControl(tabpDoc).
        /// </summary>
        private void btDocCopy_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_COPY, 0);
        }

        /// <summary>
        /// Cut, also only on the selected window.
        /// </summary>
        private void btDocCut_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_CUT, 0);
        }

        /// <summary>
        /// Paste into the selected window.
        /// </summary>
        private void btDocPaste_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoEntityOperate((int)KoDrawLib.KoEntityOperate.KOEOP_PASTE, 0);
        }

        /// <summary>
        /// Exports the selected window to a PDF in the user's chosen location. The export needs a
        /// stored path whose extension is not .pdf, .avi or .mkv.
        /// </summary>
        private void btDocPDF_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);

            string CurFile = CurFilePath[wnds.SelectedWindowIndex];
            // With no stored path the export is refused with a message box, and nothing is
            // written.
            if (string.IsNullOrEmpty(CurFile))
            {
                System.Windows.Forms.MessageBox.Show("先保存改图片");
                return;
            }
            string fileExtension = Path.GetExtension(CurFile.ToLower());

            // There is no default case: any extension not listed, such as .gif, goes on to the
            // export like the three image types.
            switch (fileExtension)
            {
                case ".jpg":
                case ".bmp":
                case ".png":
                    break;

                case ".pdf":
                    // A document that is already a PDF gets message 7 instead of an export; video
                    // files get message 6 below.
                    this.MsgFromIni2(7);
                    return;

                case ".avi":
                case ".mkv":
                    this.MsgFromIni2(6);
                    return;
            }  
            
            string outfile = null;
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.DefaultExt = "pdf";
            saveDialog.Filter = "Pdf files (*.pdf)|*.pdf|All files|*.*";
            saveDialog.InitialDirectory = doc.FileDirs[1];
            saveDialog.RestoreDirectory = true;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns a full path, and Path.Combine returns a rooted second
                // argument unchanged, so outfile is the chosen path; FileDirs[1] would only apply
                // to a relative name.
                outfile = Path.Combine(doc.FileDirs[1], saveDialog.FileName);

                // An existing file is saved over and reported with WhenFileBeChangedInFolder; a
                // new file is saved and added with LoadDoc2ListView.
                if (File.Exists(outfile))
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(outfile, 0);
                    olv.WhenFileBeChangedInFolder(outfile);
                }
                else
                {
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(outfile, 0);
                    olv.LoadDoc2ListView(outfile, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Starts OCR on the current document by calling RunCmd, but only for documents with a
        /// stored path that are not PDFs or videos.
        /// </summary>
        private void btDocOCR_Click(object sender, EventArgs e)
        {
            OcrStart();
            FindControl(tabpDoc);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);

            // OcrStart and the save of the current document both run before this path test.
            string CurFile = CurFilePath[wnds.SelectedWindowIndex];
            if (string.IsNullOrEmpty(CurFile))
            {
                return;
            }
            else
            { HiddenOCR = false; }

            // HiddenOCR is set false only once a stored path exists, before the extension is
            // checked.
            string CurFileExtension = Path.GetExtension(CurFile).ToLower();

            // Videos and PDFs are refused with message 33; every other extension is passed on.
            if (CurFileExtension != ".avi" && CurFileExtension != ".pdf" && CurFileExtension != ".mkv")
            {
                string LangFile =sw.LangFileName;   
                // RunCmd receives five strings in this order: a fixed first token, the document
                // path, two "NO" values and sw.LangFileName.
                string[] NUL = { "bjdcbxl33-#3", CurFile, "NO", "NO", LangFile };
                RunCmd(NUL);
            }
            else 
            {
                this.MsgFromIni2(33);
                return;
            }
        }

        /// <summary>
        /// Prints the selected window's document through a print preview, after saving it to its
        /// stored path.
        /// </summary>
        private void btDocPrint_Click(object sender, EventArgs e)
        {
            FindControl(tabpDoc);

            // An unsaved document gets message 30, and no preview is shown.
            if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
            {
                this.MsgFromIni2(30);
                return;
            }
            // Saving first keeps the file at CurFilePath in step with what the window shows.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
            
            // Any exception from building or showing the preview is shown in full in a message
            // box, so the handler does not throw.
            try
            {
                PrintPreviewDialog printDialog1 = new PrintPreviewDialog();
                printDialog1.Document = printDt1;
                // PrintFromPreview receives the dialog before ShowDialog, so whatever it sets up
                // is in place when the preview opens with printDt1.
                PrintFromPreview(printDialog1);
                printDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }    
  }
}
