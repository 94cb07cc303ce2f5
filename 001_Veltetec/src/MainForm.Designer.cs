using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm : Form
    {
        #region 设置Part3

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // btCylinder
            //            
            this.btCylinder.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btCylinder.ImageUnselectOver")));
            this.btCylinder.Location = new System.Drawing.Point(86, 157);
            this.btCylinder.Name = "btCylinder";
            this.btCylinder.Obj = this;
            this.btCylinder.Selected = false;
            this.btCylinder.Size = new System.Drawing.Size(37, 24);
            this.btCylinder.TabIndex = 73;
            this.btCylinder.ToolTipText = "圆柱";
            this.btCylinder.TrigFocusEvent = false;
            // 
            // btCube
            // 
            this.btCube.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btCube.BackgroundImage")));
            this.btCube.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCube.Exclusion = true;
            this.btCube.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btCube.ImageDsiable")));
            this.btCube.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btCube.ImageSelect")));
            this.btCube.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btCube.ImageSelectOver")));
            this.btCube.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btCube.ImageUnselect")));
            this.btCube.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btCube.ImageUnselectOver")));
            this.btCube.Location = new System.Drawing.Point(127, 159);
            this.btCube.Name = "btCube";
            this.btCube.Obj = this;
            this.btCube.Selected = false;
            this.btCube.Size = new System.Drawing.Size(37, 20);
            this.btCube.TabIndex = 74;
            this.btCube.ToolTipText = "立方体";
            this.btCube.TrigFocusEvent = false;
            // 
            // btConcentriCircles
            // 
            this.btConcentriCircles.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.BackgroundImage")));
            this.btConcentriCircles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btConcentriCircles.Exclusion = true;
            this.btConcentriCircles.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.ImageDsiable")));
            this.btConcentriCircles.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.ImageSelect")));
            this.btConcentriCircles.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.ImageSelectOver")));
            this.btConcentriCircles.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.ImageUnselect")));
            this.btConcentriCircles.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btConcentriCircles.ImageUnselectOver")));
            this.btConcentriCircles.Location = new System.Drawing.Point(7, 157);
            this.btConcentriCircles.Name = "btConcentriCircles";
            this.btConcentriCircles.Obj = this;
            this.btConcentriCircles.Selected = false;
            this.btConcentriCircles.Size = new System.Drawing.Size(37, 24);
            this.btConcentriCircles.TabIndex = 71;
            this.btConcentriCircles.ToolTipText = "同心圆";
            this.btConcentriCircles.TrigFocusEvent = false;
            // 
            // btEllipse
            // 
            this.btEllipse.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.BackgroundImage")));
            this.btEllipse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btEllipse.Exclusion = true;
            this.btEllipse.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.ImageDsiable")));
            this.btEllipse.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.ImageSelect")));
            this.btEllipse.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.ImageSelectOver")));
            this.btEllipse.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.ImageUnselect")));
            this.btEllipse.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btEllipse.ImageUnselectOver")));
            this.btEllipse.Location = new System.Drawing.Point(47, 159);
            this.btEllipse.Name = "btEllipse";
            this.btEllipse.Obj = this;
            this.btEllipse.Selected = false;
            this.btEllipse.Size = new System.Drawing.Size(37, 20);
            this.btEllipse.TabIndex = 72;
            this.btEllipse.ToolTipText = "椭圆";
            this.btEllipse.TrigFocusEvent = false;
            // 
            // btRightTri
            // 
            this.btRightTri.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.BackgroundImage")));
            this.btRightTri.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRightTri.Exclusion = true;
            this.btRightTri.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.ImageDsiable")));
            this.btRightTri.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.ImageSelect")));
            this.btRightTri.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.ImageSelectOver")));
            this.btRightTri.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.ImageUnselect")));
            this.btRightTri.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btRightTri.ImageUnselectOver")));
            this.btRightTri.Location = new System.Drawing.Point(86, 113);
            this.btRightTri.Name = "btRightTri";
            this.btRightTri.Obj = this;
            this.btRightTri.Selected = false;
            this.btRightTri.Size = new System.Drawing.Size(37, 24);
            this.btRightTri.TabIndex = 69;
            this.btRightTri.ToolTipText = "直角三角形";
            this.btRightTri.TrigFocusEvent = false;
            // 
            // btERectangle
            // 
            this.btERectangle.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.BackgroundImage")));
            this.btERectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btERectangle.Exclusion = true;
            this.btERectangle.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.ImageDsiable")));
            this.btERectangle.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.ImageSelect")));
            this.btERectangle.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.ImageSelectOver")));
            this.btERectangle.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.ImageUnselect")));
            this.btERectangle.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btERectangle.ImageUnselectOver")));
            this.btERectangle.Location = new System.Drawing.Point(7, 113);
            this.btERectangle.Name = "btERectangle";
            this.btERectangle.Obj = this;
            this.btERectangle.Selected = false;
            this.btERectangle.Size = new System.Drawing.Size(37, 24);
            this.btERectangle.TabIndex = 67;
            this.btERectangle.ToolTipText = "多边形";
            this.btERectangle.TrigFocusEvent = false;
            // 
            // btIsoscelesTri
            // 
            this.btIsoscelesTri.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.BackgroundImage")));
            this.btIsoscelesTri.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btIsoscelesTri.Exclusion = true;
            this.btIsoscelesTri.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.ImageDsiable")));
            this.btIsoscelesTri.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.ImageSelect")));
            this.btIsoscelesTri.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.ImageSelectOver")));
            this.btIsoscelesTri.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.ImageUnselect")));
            this.btIsoscelesTri.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btIsoscelesTri.ImageUnselectOver")));
            this.btIsoscelesTri.Location = new System.Drawing.Point(47, 115);
            this.btIsoscelesTri.Name = "btIsoscelesTri";
            this.btIsoscelesTri.Obj = this;
            this.btIsoscelesTri.Selected = false;
            this.btIsoscelesTri.Size = new System.Drawing.Size(37, 20);
            this.btIsoscelesTri.TabIndex = 68;
            this.btIsoscelesTri.ToolTipText = "等腰三角形";
            this.btIsoscelesTri.TrigFocusEvent = false;
            // 
            // btParallelogram
            // 
            this.btParallelogram.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.BackgroundImage")));
            this.btParallelogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btParallelogram.Exclusion = true;
            this.btParallelogram.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.ImageDsiable")));
            this.btParallelogram.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.ImageSelect")));
            this.btParallelogram.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.ImageSelectOver")));
            this.btParallelogram.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.ImageUnselect")));
            this.btParallelogram.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btParallelogram.ImageUnselectOver")));
            this.btParallelogram.Location = new System.Drawing.Point(86, 91);
            this.btParallelogram.Name = "btParallelogram";
            this.btParallelogram.Obj = this;
            this.btParallelogram.Selected = false;
            this.btParallelogram.Size = new System.Drawing.Size(37, 24);
            this.btParallelogram.TabIndex = 65;
            this.btParallelogram.ToolTipText = "平行四边形";
            this.btParallelogram.TrigFocusEvent = false;
            // 
            // btRhombus
            // 
            this.btRhombus.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.BackgroundImage")));
            this.btRhombus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRhombus.Exclusion = true;
            this.btRhombus.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.ImageDsiable")));
            this.btRhombus.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.ImageSelect")));
            this.btRhombus.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.ImageSelectOver")));
            this.btRhombus.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.ImageUnselect")));
            this.btRhombus.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btRhombus.ImageUnselectOver")));
            this.btRhombus.Location = new System.Drawing.Point(127, 93);
            this.btRhombus.Name = "btRhombus";
            this.btRhombus.Obj = this;
            this.btRhombus.Selected = false;
            this.btRhombus.Size = new System.Drawing.Size(37, 20);
            this.btRhombus.TabIndex = 66;
            this.btRhombus.ToolTipText = "菱形";
            this.btRhombus.TrigFocusEvent = false;
            // 
            // btRectangle
            // 
            this.btRectangle.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.BackgroundImage")));
            this.btRectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRectangle.Exclusion = true;
            this.btRectangle.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.ImageDsiable")));
            this.btRectangle.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.ImageSelect")));
            this.btRectangle.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.ImageSelectOver")));
            this.btRectangle.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.ImageUnselect")));
            this.btRectangle.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btRectangle.ImageUnselectOver")));
            this.btRectangle.Location = new System.Drawing.Point(7, 91);
            this.btRectangle.Name = "btRectangle";
            this.btRectangle.Obj = this;
            this.btRectangle.Selected = false;
            this.btRectangle.Size = new System.Drawing.Size(37, 24);
            this.btRectangle.TabIndex = 63;
            this.btRectangle.ToolTipText = "矩形";
            this.btRectangle.TrigFocusEvent = false;
            // 
            // btRounded
            // 
            this.btRounded.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btRounded.BackgroundImage")));
            this.btRounded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btRounded.Exclusion = true;
            this.btRounded.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btRounded.ImageDsiable")));
            this.btRounded.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btRounded.ImageSelect")));
            this.btRounded.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btRounded.ImageSelectOver")));
            this.btRounded.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btRounded.ImageUnselect")));
            this.btRounded.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btRounded.ImageUnselectOver")));
            this.btRounded.Location = new System.Drawing.Point(47, 93);
            this.btRounded.Name = "btRounded";
            this.btRounded.Obj = this;
            this.btRounded.Selected = false;
            this.btRounded.Size = new System.Drawing.Size(37, 20);
            this.btRounded.TabIndex = 64;
            this.btRounded.ToolTipText = "圆角矩形";
            this.btRounded.TrigFocusEvent = false;
            // 
            // btElbowArrow
            // 
            this.btElbowArrow.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.BackgroundImage")));
            this.btElbowArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btElbowArrow.Exclusion = true;
            this.btElbowArrow.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.ImageDsiable")));
            this.btElbowArrow.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.ImageSelect")));
            this.btElbowArrow.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.ImageSelectOver")));
            this.btElbowArrow.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.ImageUnselect")));
            this.btElbowArrow.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btElbowArrow.ImageUnselectOver")));
            this.btElbowArrow.Location = new System.Drawing.Point(86, 39);
            this.btElbowArrow.Name = "btElbowArrow";
            this.btElbowArrow.Obj = this;
            this.btElbowArrow.Selected = false;
            this.btElbowArrow.Size = new System.Drawing.Size(37, 24);
            this.btElbowArrow.TabIndex = 61;
            this.btElbowArrow.ToolTipText = "单箭头折线";
            this.btElbowArrow.TrigFocusEvent = false;
            // 
            // btDArrowElbow
            // 
            this.btDArrowElbow.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.BackgroundImage")));
            this.btDArrowElbow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDArrowElbow.Exclusion = true;
            this.btDArrowElbow.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.ImageDsiable")));
            this.btDArrowElbow.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.ImageSelect")));
            this.btDArrowElbow.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.ImageSelectOver")));
            this.btDArrowElbow.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.ImageUnselect")));
            this.btDArrowElbow.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btDArrowElbow.ImageUnselectOver")));
            this.btDArrowElbow.Location = new System.Drawing.Point(126, 41);
            this.btDArrowElbow.Name = "btDArrowElbow";
            this.btDArrowElbow.Obj = this;
            this.btDArrowElbow.Selected = false;
            this.btDArrowElbow.Size = new System.Drawing.Size(37, 20);
            this.btDArrowElbow.TabIndex = 62;
            this.btDArrowElbow.ToolTipText = "双箭头折线";
            this.btDArrowElbow.TrigFocusEvent = false;
            // 
            // btCurveArrow
            // 
            this.btCurveArrow.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.BackgroundImage")));
            this.btCurveArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCurveArrow.Exclusion = true;
            this.btCurveArrow.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.ImageDsiable")));
            this.btCurveArrow.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.ImageSelect")));
            this.btCurveArrow.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.ImageSelectOver")));
            this.btCurveArrow.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.ImageUnselect")));
            this.btCurveArrow.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btCurveArrow.ImageUnselectOver")));
            this.btCurveArrow.Location = new System.Drawing.Point(7, 39);
            this.btCurveArrow.Name = "btCurveArrow";
            this.btCurveArrow.Obj = this;
            this.btCurveArrow.Selected = false;
            this.btCurveArrow.Size = new System.Drawing.Size(37, 24);
            this.btCurveArrow.TabIndex = 59;
            this.btCurveArrow.ToolTipText = "箭头曲线";
            this.btCurveArrow.TrigFocusEvent = false;
            // 
            // btElbow
            // 
            this.btElbow.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btElbow.BackgroundImage")));
            this.btElbow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btElbow.Exclusion = true;
            this.btElbow.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btElbow.ImageDsiable")));
            this.btElbow.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btElbow.ImageSelect")));
            this.btElbow.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btElbow.ImageSelectOver")));
            this.btElbow.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btElbow.ImageUnselect")));
            this.btElbow.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btElbow.ImageUnselectOver")));
            this.btElbow.Location = new System.Drawing.Point(47, 41);
            this.btElbow.Name = "btElbow";
            this.btElbow.Obj = this;
            this.btElbow.Selected = false;
            this.btElbow.Size = new System.Drawing.Size(37, 20);
            this.btElbow.TabIndex = 60;
            this.btElbow.ToolTipText = "折线";
            this.btElbow.TrigFocusEvent = false;
            // 
            // btFoldingAngle
            // 
            this.btFoldingAngle.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.BackgroundImage")));
            this.btFoldingAngle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btFoldingAngle.Exclusion = true;
            this.btFoldingAngle.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.ImageDsiable")));
            this.btFoldingAngle.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.ImageSelect")));
            this.btFoldingAngle.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.ImageSelectOver")));
            this.btFoldingAngle.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.ImageUnselect")));
            this.btFoldingAngle.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btFoldingAngle.ImageUnselectOver")));
            this.btFoldingAngle.Location = new System.Drawing.Point(86, 202);
            this.btFoldingAngle.Name = "btFoldingAngle";
            this.btFoldingAngle.Obj = this;
            this.btFoldingAngle.Selected = false;
            this.btFoldingAngle.Size = new System.Drawing.Size(37, 24);
            this.btFoldingAngle.TabIndex = 57;
            this.btFoldingAngle.ToolTipText = "折角";
            this.btFoldingAngle.TrigFocusEvent = false;
            // 
            // btInhibit
            // 
            this.btInhibit.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.BackgroundImage")));
            this.btInhibit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btInhibit.Exclusion = true;
            this.btInhibit.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.ImageDsiable")));
            this.btInhibit.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.ImageSelect")));
            this.btInhibit.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.ImageSelectOver")));
            this.btInhibit.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.ImageUnselect")));
            this.btInhibit.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInhibit.ImageUnselectOver")));
            this.btInhibit.Location = new System.Drawing.Point(127, 204);
            this.btInhibit.Name = "btInhibit";
            this.btInhibit.Obj = this;
            this.btInhibit.Selected = false;
            this.btInhibit.Size = new System.Drawing.Size(37, 20);
            this.btInhibit.TabIndex = 58;
            this.btInhibit.ToolTipText = "禁止符";
            this.btInhibit.TrigFocusEvent = false;
            // 
            // btSmilingFace
            // 
            this.btSmilingFace.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.BackgroundImage")));
            this.btSmilingFace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSmilingFace.Exclusion = true;
            this.btSmilingFace.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.ImageDsiable")));
            this.btSmilingFace.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.ImageSelect")));
            this.btSmilingFace.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.ImageSelectOver")));
            this.btSmilingFace.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.ImageUnselect")));
            this.btSmilingFace.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btSmilingFace.ImageUnselectOver")));
            this.btSmilingFace.Location = new System.Drawing.Point(7, 202);
            this.btSmilingFace.Name = "btSmilingFace";
            this.btSmilingFace.Obj = this;
            this.btSmilingFace.Selected = false;
            this.btSmilingFace.Size = new System.Drawing.Size(37, 24);
            this.btSmilingFace.TabIndex = 55;
            this.btSmilingFace.ToolTipText = "笑脸";
            this.btSmilingFace.TrigFocusEvent = false;
            // 
            // btHeart
            // 
            this.btHeart.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btHeart.BackgroundImage")));
            this.btHeart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btHeart.Exclusion = true;
            this.btHeart.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btHeart.ImageDsiable")));
            this.btHeart.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btHeart.ImageSelect")));
            this.btHeart.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btHeart.ImageSelectOver")));
            this.btHeart.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btHeart.ImageUnselect")));
            this.btHeart.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btHeart.ImageUnselectOver")));
            this.btHeart.Location = new System.Drawing.Point(47, 204);
            this.btHeart.Name = "btHeart";
            this.btHeart.Obj = this;
            this.btHeart.Selected = false;
            this.btHeart.Size = new System.Drawing.Size(37, 20);
            this.btHeart.TabIndex = 56;
            this.btHeart.ToolTipText = "爱心";
            this.btHeart.TrigFocusEvent = false;
            // 
            // btDArrowLine
            // 
            this.btDArrowLine.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.BackgroundImage")));
            this.btDArrowLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDArrowLine.Exclusion = true;
            this.btDArrowLine.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.ImageDsiable")));
            this.btDArrowLine.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.ImageSelect")));
            this.btDArrowLine.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.ImageSelectOver")));
            this.btDArrowLine.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.ImageUnselect")));
            this.btDArrowLine.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btDArrowLine.ImageUnselectOver")));
            this.btDArrowLine.Location = new System.Drawing.Point(86, 17);
            this.btDArrowLine.Name = "btDArrowLine";
            this.btDArrowLine.Obj = this;
            this.btDArrowLine.Selected = false;
            this.btDArrowLine.Size = new System.Drawing.Size(37, 24);
            this.btDArrowLine.TabIndex = 53;
            this.btDArrowLine.ToolTipText = "双箭头直线";
            this.btDArrowLine.TrigFocusEvent = false;
            // 
            // btCurve
            // 
            this.btCurve.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btCurve.BackgroundImage")));
            this.btCurve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCurve.Exclusion = true;
            this.btCurve.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btCurve.ImageDsiable")));
            this.btCurve.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btCurve.ImageSelect")));
            this.btCurve.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btCurve.ImageSelectOver")));
            this.btCurve.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btCurve.ImageUnselect")));
            this.btCurve.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btCurve.ImageUnselectOver")));
            this.btCurve.Location = new System.Drawing.Point(127, 19);
            this.btCurve.Name = "btCurve";
            this.btCurve.Obj = this;
            this.btCurve.Selected = false;
            this.btCurve.Size = new System.Drawing.Size(37, 20);
            this.btCurve.TabIndex = 54;
            this.btCurve.ToolTipText = "曲线";
            this.btCurve.TrigFocusEvent = false;
            // 
            // btLine
            // 
            this.btLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLine.BackgroundImage")));
            this.btLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLine.Exclusion = true;
            this.btLine.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btLine.ImageDsiable")));
            this.btLine.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btLine.ImageSelect")));
            this.btLine.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btLine.ImageSelectOver")));
            this.btLine.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btLine.ImageUnselect")));
            this.btLine.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btLine.ImageUnselectOver")));
            this.btLine.Location = new System.Drawing.Point(7, 17);
            this.btLine.Name = "btLine";
            this.btLine.Obj = this;
            this.btLine.Selected = false;
            this.btLine.Size = new System.Drawing.Size(37, 24);
            this.btLine.TabIndex = 51;
            this.btLine.ToolTipText = "直线";
            this.btLine.TrigFocusEvent = false;
            // 
            // btLineArrow
            // 
            this.btLineArrow.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.BackgroundImage")));
            this.btLineArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLineArrow.Exclusion = true;
            this.btLineArrow.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.ImageDsiable")));
            this.btLineArrow.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.ImageSelect")));
            this.btLineArrow.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.ImageSelectOver")));
            this.btLineArrow.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.ImageUnselect")));
            this.btLineArrow.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btLineArrow.ImageUnselectOver")));
            this.btLineArrow.Location = new System.Drawing.Point(47, 19);
            this.btLineArrow.Name = "btLineArrow";
            this.btLineArrow.Obj = this;
            this.btLineArrow.Selected = false;
            this.btLineArrow.Size = new System.Drawing.Size(37, 20);
            this.btLineArrow.TabIndex = 52;
            this.btLineArrow.ToolTipText = "单箭头直线";
            this.btLineArrow.TrigFocusEvent = false;
            // 
            // tbPErase
            // 
            this.tbPErase.Controls.Add(this.btAllEarse);
            this.tbPErase.Controls.Add(this.btObjectEarse);
            this.tbPErase.Controls.Add(this.btAreaEarse);
            this.tbPErase.Controls.Add(this.btFreedomEarse);
            this.tbPErase.Controls.Add(this.btCircleEarse);
            this.tbPErase.Location = new System.Drawing.Point(4, 58);
            this.tbPErase.Name = "tbPErase";
            this.tbPErase.Size = new System.Drawing.Size(191, 499);
            this.tbPErase.TabIndex = 2;
            this.tbPErase.Text = "擦除";
            this.tbPErase.UseVisualStyleBackColor = true;
            // 
            // btAllEarse
            // 
            this.btAllEarse.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btAllEarse.BackgroundImage")));
            this.btAllEarse.ImageDefault =
                ((System.Drawing.Image) (resources.GetObject("btAllEarse.ImageDefault")));
            this.btAllEarse.ImageDown = ((System.Drawing.Image) (resources.GetObject("btAllEarse.ImageDown")));
            this.btAllEarse.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btAllEarse.ImageDsiable")));
            this.btAllEarse.ImageOver = ((System.Drawing.Image) (resources.GetObject("btAllEarse.ImageOver")));
            this.btAllEarse.Location = new System.Drawing.Point(33, 93);
            this.btAllEarse.Name = "btAllEarse";
            this.btAllEarse.Size = new System.Drawing.Size(40, 23);
            this.btAllEarse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btAllEarse.TabIndex = 64;
            this.btAllEarse.TabStop = false;
            this.btAllEarse.ToolTipText = "全部擦除";
            // 
            // btObjectEarse
            // 
            this.btObjectEarse.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.BackgroundImage")));
            this.btObjectEarse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btObjectEarse.Exclusion = true;
            this.btObjectEarse.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.ImageDsiable")));
            this.btObjectEarse.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.ImageSelect")));
            this.btObjectEarse.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.ImageSelectOver")));
            this.btObjectEarse.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.ImageUnselect")));
            this.btObjectEarse.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btObjectEarse.ImageUnselectOver")));
            this.btObjectEarse.Location = new System.Drawing.Point(93, 64);
            this.btObjectEarse.Name = "btObjectEarse";
            this.btObjectEarse.Obj = this;
            this.btObjectEarse.Selected = false;
            this.btObjectEarse.Size = new System.Drawing.Size(40, 23);
            this.btObjectEarse.TabIndex = 62;
            this.btObjectEarse.ToolTipText = "对象擦除";
            this.btObjectEarse.TrigFocusEvent = false;
            // 
            // btAreaEarse
            // 
            this.btAreaEarse.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.BackgroundImage")));
            this.btAreaEarse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAreaEarse.Exclusion = true;
            this.btAreaEarse.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.ImageDsiable")));
            this.btAreaEarse.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.ImageSelect")));
            this.btAreaEarse.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.ImageSelectOver")));
            this.btAreaEarse.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.ImageUnselect")));
            this.btAreaEarse.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btAreaEarse.ImageUnselectOver")));
            this.btAreaEarse.Location = new System.Drawing.Point(33, 64);
            this.btAreaEarse.Name = "btAreaEarse";
            this.btAreaEarse.Obj = this;
            this.btAreaEarse.Selected = false;
            this.btAreaEarse.Size = new System.Drawing.Size(40, 23);
            this.btAreaEarse.TabIndex = 61;
            this.btAreaEarse.ToolTipText = "矩形擦除";
            this.btAreaEarse.TrigFocusEvent = false;
            // 
            // btFreedomEarse
            // 
            this.btFreedomEarse.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btFreedomEarse.BackgroundImage")));
            this.btFreedomEarse.BackgroundImageLayout =
                System.Windows.Forms.ImageLayout.None;
            this.btFreedomEarse.Exclusion = true;
            this.btFreedomEarse.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btFreedomEarse.ImageDsiable")));
            this.btFreedomEarse.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btFreedomEarse.ImageSelect")));
            this.btFreedomEarse.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btFreedomEarse.ImageSelectOver")));
            this.btFreedomEarse.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btFreedomEarse.ImageUnselect")));
            this.btFreedomEarse.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btFreedomEarse.ImageUnselectOver")));
            this.btFreedomEarse.Location = new System.Drawing.Point(93, 35);
            this.btFreedomEarse.Name = "btFreedomEarse";
            this.btFreedomEarse.Obj = this;
            this.btFreedomEarse.Selected = false;
            this.btFreedomEarse.Size = new System.Drawing.Size(40, 23);
            this.btFreedomEarse.TabIndex = 60;
            this.btFreedomEarse.ToolTipText = "任意擦除";
            this.btFreedomEarse.TrigFocusEvent = false;
            // 
            // btCircleEarse
            // 
            this.btCircleEarse.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.BackgroundImage")));
            this.btCircleEarse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btCircleEarse.Exclusion = true;
            this.btCircleEarse.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.ImageDsiable")));
            this.btCircleEarse.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.ImageSelect")));
            this.btCircleEarse.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.ImageSelectOver")));
            this.btCircleEarse.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.ImageUnselect")));
            this.btCircleEarse.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btCircleEarse.ImageUnselectOver")));
            this.btCircleEarse.Location = new System.Drawing.Point(33, 35);
            this.btCircleEarse.Name = "btCircleEarse";
            this.btCircleEarse.Obj = this;
            this.btCircleEarse.Selected = false;
            this.btCircleEarse.Size = new System.Drawing.Size(40, 23);
            this.btCircleEarse.TabIndex = 59;
            this.btCircleEarse.ToolTipText = "圆形擦除";
            this.btCircleEarse.TrigFocusEvent = false;
            // 
            // tbPSet
            // 
            this.tbPSet.Controls.Add(this.tslinefont);
            this.tbPSet.Controls.Add(this.rbLineFontdx);
            this.tbPSet.Controls.Add(this.rbLineFontdsdz);
            this.tbPSet.Controls.Add(this.rbLineFontdz);
            this.tbPSet.Controls.Add(this.rbLineFontx);
            this.tbPSet.Controls.Add(this.rbLineFontz);
            this.tbPSet.Controls.Add(this.cbSet);
            this.tbPSet.Controls.Add(this.pnDSBdary3);
            this.tbPSet.Controls.Add(this.pnDSBdary1);
            this.tbPSet.Controls.Add(this.pnDSBdary2);
            this.tbPSet.Controls.Add(this.txtTParent);
            this.tbPSet.Controls.Add(this.tbTParent);
            this.tbPSet.Controls.Add(this.lbTParent);
            this.tbPSet.Controls.Add(this.lbcolor);
            this.tbPSet.Controls.Add(this.txtLWidth);
            this.tbPSet.Controls.Add(this.tbLWidth);
            this.tbPSet.Controls.Add(this.lbLWidth);
            this.tbPSet.Controls.Add(this.btnColor);
            this.tbPSet.Location = new System.Drawing.Point(4, 58);
            this.tbPSet.Name = "tbPSet";
            this.tbPSet.Size = new System.Drawing.Size(191, 499);
            this.tbPSet.TabIndex = 3;
            this.tbPSet.Text = "设置";
            this.tbPSet.UseVisualStyleBackColor = true;
            // 
            // tslinefont
            // 
            this.tslinefont.AutoSize = true;
            this.tslinefont.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tslinefont.Location = new System.Drawing.Point(11, 18);
            this.tslinefont.Name = "tslinefont";
            this.tslinefont.Size = new System.Drawing.Size(29, 12);
            this.tslinefont.TabIndex = 122;
            this.tslinefont.Text = "线型";
            //
            // rbLineFontdx
            // 
            this.rbLineFontdx.AutoSize = true;
            this.rbLineFontdx.Image = ((System.Drawing.Image)(resources.GetObject("rbLineFontdx.Image")));
            this.rbLineFontdx.Location = new System.Drawing.Point(8, 102);
            this.rbLineFontdx.Name = "rbLineFontdx";
            this.rbLineFontdx.Size = new System.Drawing.Size(139, 20);
            this.rbLineFontdx.TabIndex = 121;
            this.rbLineFontdx.UseVisualStyleBackColor = true;
            //
            // rbLineFontdsdz
            //
            this.rbLineFontdsdz.AutoSize = true;
            this.rbLineFontdsdz.Image = ((System.Drawing.Image)(resources.GetObject("rbLineFontdsdz.Image")));
            this.rbLineFontdsdz.Location = new System.Drawing.Point(8, 124);
            this.rbLineFontdsdz.Name = "rbLineFontdsdz";
            this.rbLineFontdsdz.Size = new System.Drawing.Size(139, 20);
            this.rbLineFontdsdz.TabIndex = 120;
            this.rbLineFontdsdz.UseVisualStyleBackColor = true;
            //
            // rbLineFontdz
            //
            this.rbLineFontdz.AutoSize = true;
            this.rbLineFontdz.Image = ((System.Drawing.Image)(resources.GetObject("rbLineFontdz.Image")));
            this.rbLineFontdz.Location = new System.Drawing.Point(8, 80);
            this.rbLineFontdz.Name = "rbLineFontdz";
            this.rbLineFontdz.Size = new System.Drawing.Size(139, 20);
            this.rbLineFontdz.TabIndex = 119;
            this.rbLineFontdz.UseVisualStyleBackColor = true;
            //
            // rbLineFontx
            //
            this.rbLineFontx.AutoSize = true;
            this.rbLineFontx.Image = ((System.Drawing.Image)(resources.GetObject("rbLineFontx.Image")));
            this.rbLineFontx.Location = new System.Drawing.Point(8, 58);
            this.rbLineFontx.Name = "rbLineFontx";
            this.rbLineFontx.Size = new System.Drawing.Size(139, 20);
            this.rbLineFontx.TabIndex = 118;
            this.rbLineFontx.UseVisualStyleBackColor = true;
            //
            // rbLineFontz
            //
            this.rbLineFontz.AutoSize = true;
            this.rbLineFontz.Checked = true;
            this.rbLineFontz.Image = ((System.Drawing.Image)(resources.GetObject("rbLineFontz.Image")));
            this.rbLineFontz.Location = new System.Drawing.Point(8, 36);
            this.rbLineFontz.Name = "rbLineFontz";
            this.rbLineFontz.Size = new System.Drawing.Size(139, 20);
            this.rbLineFontz.TabIndex = 117;
            this.rbLineFontz.TabStop = true;
            this.rbLineFontz.UseVisualStyleBackColor = true;
            // 
            // cbSet
            // 
            this.cbSet.Location = new System.Drawing.Point(7, 360);
            this.cbSet.Name = "cbSet";
            this.cbSet.SelectedColor = System.Drawing.Color.Blue;
            this.cbSet.Size = new System.Drawing.Size(165, 35);
            this.cbSet.TabIndex = 116;
            this.cbSet.Text = "colorBox1";
            this.cbSet.ColorChanged += new oComponent2.ColorBox.ColorChangedHandler(this.cbSet_ColorChanged);
            // 
            // pnDSBdary3
            // 
            this.pnDSBdary3.BackColor = System.Drawing.Color.Black;
            this.pnDSBdary3.Location = new System.Drawing.Point(2, 314);
            this.pnDSBdary3.Name = "pnDSBdary3";
            this.pnDSBdary3.Size = new System.Drawing.Size(177, 8);
            this.pnDSBdary3.TabIndex = 115;
            // 
            // pnDSBdary1
            // 
            this.pnDSBdary1.BackColor = System.Drawing.Color.Black;
            this.pnDSBdary1.Location = new System.Drawing.Point(0, 150);
            this.pnDSBdary1.Name = "pnDSBdary1";
            this.pnDSBdary1.Size = new System.Drawing.Size(177, 8);
            this.pnDSBdary1.TabIndex = 114;
            // 
            // pnDSBdary2
            // 
            this.pnDSBdary2.BackColor = System.Drawing.Color.Black;
            this.pnDSBdary2.Location = new System.Drawing.Point(2, 238);
            this.pnDSBdary2.Name = "pnDSBdary2";
            this.pnDSBdary2.Size = new System.Drawing.Size(177, 8);
            this.pnDSBdary2.TabIndex = 113;
            // 
            // txtTParent
            // 
            this.txtTParent.Enabled = false;
            this.txtTParent.Location = new System.Drawing.Point(135, 276);
            this.txtTParent.Name = "txtTParent";
            this.txtTParent.ReadOnly = true;
            this.txtTParent.Size = new System.Drawing.Size(30, 21);
            this.txtTParent.TabIndex = 109;
            this.txtTParent.Text = "255";
            // 
            // tbTParent
            // 
            this.tbTParent.AutoSize = false;
            this.tbTParent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbTParent.Location = new System.Drawing.Point(8, 276);
            this.tbTParent.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbTParent.Maximum = 255;
            this.tbTParent.Name = "tbTParent";
            this.tbTParent.Size = new System.Drawing.Size(130, 21);
            this.tbTParent.TabIndex = 108;
            this.tbTParent.TickFrequency = 5;
            this.tbTParent.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbTParent.Value = 255;
            // 
            // lbTParent
            // 
            this.lbTParent.AutoSize = true;
            this.lbTParent.BackColor = System.Drawing.Color.Transparent;
            this.lbTParent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbTParent.Location = new System.Drawing.Point(11, 261);
            this.lbTParent.Name = "lbTParent";
            this.lbTParent.Size = new System.Drawing.Size(41, 12);
            this.lbTParent.TabIndex = 107;
            this.lbTParent.Text = "透明度";
            // 
            // lbcolor
            // 
            this.lbcolor.AutoSize = true;
            this.lbcolor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbcolor.Location = new System.Drawing.Point(11, 339);
            this.lbcolor.Name = "lbcolor";
            this.lbcolor.Size = new System.Drawing.Size(29, 12);
            this.lbcolor.TabIndex = 106;
            this.lbcolor.Text = "颜色";
            // 
            // txtLWidth
            // 
            this.txtLWidth.Enabled = false;
            this.txtLWidth.Location = new System.Drawing.Point(139, 193);
            this.txtLWidth.Name = "txtLWidth";
            this.txtLWidth.ReadOnly = true;
            this.txtLWidth.Size = new System.Drawing.Size(30, 21);
            this.txtLWidth.TabIndex = 105;
            this.txtLWidth.Text = "3";
            // 
            // tbLWidth
            // 
            this.tbLWidth.AutoSize = false;
            this.tbLWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbLWidth.Location = new System.Drawing.Point(10, 193);
            this.tbLWidth.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbLWidth.Maximum = 8;
            this.tbLWidth.Minimum = 1;
            this.tbLWidth.Name = "tbLWidth";
            this.tbLWidth.Size = new System.Drawing.Size(130, 21);
            this.tbLWidth.TabIndex = 104;
            this.tbLWidth.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbLWidth.Value = 3;
            // 
            // lbLWidth
            // 
            this.lbLWidth.AutoSize = true;
            this.lbLWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLWidth.Location = new System.Drawing.Point(12, 178);
            this.lbLWidth.Name = "lbLWidth";
            this.lbLWidth.Size = new System.Drawing.Size(29, 12);
            this.lbLWidth.TabIndex = 103;
            this.lbLWidth.Text = "线宽";
            // 
            // btnColor
            // 
            this.btnColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnColor.BackgroundImage")));
            this.btnColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnColor.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btnColor.ImageDefault")));
            this.btnColor.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnColor.ImageDown")));
            this.btnColor.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btnColor.ImageDsiable")));
            this.btnColor.ImageOver = ((System.Drawing.Image)(resources.GetObject("btnColor.ImageOver")));
            this.btnColor.Location = new System.Drawing.Point(123, 401);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(41, 24);
            this.btnColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnColor.TabIndex = 111;
            this.btnColor.TabStop = false;
            this.btnColor.ToolTipText = "其他颜色";

            // 
            // tbPDirectory
            // 
            this.tbPDirectory.Controls.Add(this.tvFileRes);
            this.tbPDirectory.Location = new System.Drawing.Point(4, 58);
            this.tbPDirectory.Name = "tbPDirectory";
            this.tbPDirectory.Size = new System.Drawing.Size(191, 499);
            this.tbPDirectory.TabIndex = 4;
            this.tbPDirectory.Text = "目录";
            this.tbPDirectory.UseVisualStyleBackColor = true;
            // 
            // tvFileRes
            // 
            this.tvFileRes.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                   | System.Windows.Forms.AnchorStyles.Left)));
            this.tvFileRes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvFileRes.Location = new System.Drawing.Point(8, 17);
            this.tvFileRes.Name = "tvFileRes";
            this.tvFileRes.Size = new System.Drawing.Size(168, 375);
            this.tvFileRes.TabIndex = 53;
            // 
            // tbPInsert
            // 
            this.tbPInsert.Controls.Add(this.btTextColor);
            this.tbPInsert.Controls.Add(this.pnDIBdary1);
            this.tbPInsert.Controls.Add(this.pnDIBdary2);
            this.tbPInsert.Controls.Add(this.btInsertChart);
            this.tbPInsert.Controls.Add(this.btInsertAudio);
            this.tbPInsert.Controls.Add(this.btInsertTable);
            this.tbPInsert.Controls.Add(this.btInsertVideo);
            this.tbPInsert.Controls.Add(this.btInsertFlash);
            this.tbPInsert.Controls.Add(this.btInsertImage);
            this.tbPInsert.Controls.Add(this.btTextBold);
            this.tbPInsert.Controls.Add(this.btTextSlash);
            this.tbPInsert.Controls.Add(this.btTextULine);
            this.tbPInsert.Controls.Add(this.btTextAdd);
            this.tbPInsert.Controls.Add(this.btTextRed);
            this.tbPInsert.Controls.Add(this.btTextDelLine);
            this.tbPInsert.Controls.Add(this.btInsertText);
            this.tbPInsert.Location = new System.Drawing.Point(4, 58);
            this.tbPInsert.Name = "tbPInsert";
            this.tbPInsert.Size = new System.Drawing.Size(191, 499);
            this.tbPInsert.TabIndex = 5;
            this.tbPInsert.Text = "插入";
            this.tbPInsert.UseVisualStyleBackColor = true;
            // 
            // btTextColor
            // 
            this.btTextColor.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btTextColor.BackgroundImage")));
            this.btTextColor.BackgroundImageLayout =
                System.Windows.Forms.ImageLayout.None;
            this.btTextColor.ImageDefault =
                ((System.Drawing.Image)(resources.GetObject("btTextColor.ImageDefault")));
            this.btTextColor.ImageDown =
                ((System.Drawing.Image)(resources.GetObject("btTextColor.ImageDown")));
            this.btTextColor.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btTextColor.ImageDsiable")));
            this.btTextColor.ImageOver =
                ((System.Drawing.Image)(resources.GetObject("btTextColor.ImageOver")));
            this.btTextColor.Location = new System.Drawing.Point(37, 42);
            this.btTextColor.Name = "btTextColor";
            this.btTextColor.Size = new System.Drawing.Size(42, 24);
            this.btTextColor.TabIndex = 79;
            this.btTextColor.TabStop = false;
            this.btTextColor.ToolTipText = "文字设置";
            // 
            // pnDIBdary1
            // 
            this.pnDIBdary1.BackColor = System.Drawing.Color.DarkRed;
            this.pnDIBdary1.Location = new System.Drawing.Point(2, 151);
            this.pnDIBdary1.Name = "pnDIBdary1";
            this.pnDIBdary1.Size = new System.Drawing.Size(177, 8);
            this.pnDIBdary1.TabIndex = 78;
            // 
            // pnDIBdary2
            // 
            this.pnDIBdary2.BackColor = System.Drawing.Color.DarkRed;
            this.pnDIBdary2.Location = new System.Drawing.Point(3, 248);
            this.pnDIBdary2.Name = "pnDIBdary2";
            this.pnDIBdary2.Size = new System.Drawing.Size(177, 8);
            this.pnDIBdary2.TabIndex = 77;
            // 
            // btInsertChart
            // 
            this.btInsertChart.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.BackgroundImage")));
            this.btInsertChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertChart.Exclusion = true;
            this.btInsertChart.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.ImageDsiable")));
            this.btInsertChart.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.ImageSelect")));
            this.btInsertChart.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.ImageSelectOver")));
            this.btInsertChart.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.ImageUnselect")));
            this.btInsertChart.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertChart.ImageUnselectOver")));
            this.btInsertChart.Location = new System.Drawing.Point(37, 101);
            this.btInsertChart.Name = "btInsertChart";
            this.btInsertChart.Obj = this;
            this.btInsertChart.Selected = false;
            this.btInsertChart.Size = new System.Drawing.Size(40, 23);
            this.btInsertChart.TabIndex = 76;
            this.btInsertChart.ToolTipText = "图表";
            this.btInsertChart.TrigFocusEvent = true;
            this.btInsertChart.Visible = false;
            // 
            // btInsertAudio
            // 
            this.btInsertAudio.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.BackgroundImage")));
            this.btInsertAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertAudio.Exclusion = true;
            this.btInsertAudio.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.ImageDsiable")));
            this.btInsertAudio.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.ImageSelect")));
            this.btInsertAudio.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.ImageSelectOver")));
            this.btInsertAudio.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.ImageUnselect")));
            this.btInsertAudio.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertAudio.ImageUnselectOver")));
            this.btInsertAudio.Location = new System.Drawing.Point(97, 46);
            this.btInsertAudio.Name = "btInsertAudio";
            this.btInsertAudio.Obj = this;
            this.btInsertAudio.Selected = false;
            this.btInsertAudio.Size = new System.Drawing.Size(40, 23);
            this.btInsertAudio.TabIndex = 75;
            this.btInsertAudio.ToolTipText = "声音";
            this.btInsertAudio.TrigFocusEvent = true;
            this.btInsertAudio.Visible = false;
            // 
            // btInsertTable
            // 
            this.btInsertTable.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.BackgroundImage")));
            this.btInsertTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertTable.Exclusion = true;
            this.btInsertTable.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageDsiable")));
            this.btInsertTable.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageSelect")));
            this.btInsertTable.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageSelectOver")));
            this.btInsertTable.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageUnselect")));
            this.btInsertTable.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertTable.ImageUnselectOver")));
            this.btInsertTable.Location = new System.Drawing.Point(97, 72);
            this.btInsertTable.Name = "btInsertTable";
            this.btInsertTable.Obj = this;
            this.btInsertTable.Selected = false;
            this.btInsertTable.Size = new System.Drawing.Size(40, 23);
            this.btInsertTable.TabIndex = 74;
            this.btInsertTable.ToolTipText = "表格";
            this.btInsertTable.TrigFocusEvent = false;
            this.btInsertTable.Visible = false;
            // 
            // btInsertVideo
            // 
            this.btInsertVideo.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.BackgroundImage")));
            this.btInsertVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertVideo.Exclusion = true;
            this.btInsertVideo.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.ImageDsiable")));
            this.btInsertVideo.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.ImageSelect")));
            this.btInsertVideo.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.ImageSelectOver")));
            this.btInsertVideo.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.ImageUnselect")));
            this.btInsertVideo.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertVideo.ImageUnselectOver")));
            this.btInsertVideo.Location = new System.Drawing.Point(97, 101);
            this.btInsertVideo.Name = "btInsertVideo";
            this.btInsertVideo.Obj = this;
            this.btInsertVideo.Selected = false;
            this.btInsertVideo.Size = new System.Drawing.Size(40, 23);
            this.btInsertVideo.TabIndex = 72;
            this.btInsertVideo.ToolTipText = "影像";
            this.btInsertVideo.TrigFocusEvent = true;
            this.btInsertVideo.Visible = false;
            // 
            // btInsertFlash
            // 
            this.btInsertFlash.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.BackgroundImage")));
            this.btInsertFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertFlash.Exclusion = true;
            this.btInsertFlash.ImageDsiable =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.ImageDsiable")));
            this.btInsertFlash.ImageSelect =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.ImageSelect")));
            this.btInsertFlash.ImageSelectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.ImageSelectOver")));
            this.btInsertFlash.ImageUnselect =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.ImageUnselect")));
            this.btInsertFlash.ImageUnselectOver =
                ((System.Drawing.Image)(resources.GetObject("btInsertFlash.ImageUnselectOver")));
            this.btInsertFlash.Location = new System.Drawing.Point(37, 72);
            this.btInsertFlash.Name = "btInsertFlash";
            this.btInsertFlash.Obj = this;
            this.btInsertFlash.Selected = false;
            this.btInsertFlash.Size = new System.Drawing.Size(40, 23);
            this.btInsertFlash.TabIndex = 71;
            this.btInsertFlash.ToolTipText = "Flash";
            this.btInsertFlash.TrigFocusEvent = true;
            this.btInsertFlash.Visible = false;
            // 
            // btInsertImage
            // 
            this.btInsertImage.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.BackgroundImage")));
            this.btInsertImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btInsertImage.Exclusion = true;
            this.btInsertImage.ImageDsiable =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.ImageDsiable")));
            this.btInsertImage.ImageSelect =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.ImageSelect")));
            this.btInsertImage.ImageSelectOver =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.ImageSelectOver")));
            this.btInsertImage.ImageUnselect =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.ImageUnselect")));
            this.btInsertImage.ImageUnselectOver =
                ((System.Drawing.Image) (resources.GetObject("btInsertImage.ImageUnselectOver")));
            this.btInsertImage.Location = new System.Drawing.Point(97, 15);
            this.btInsertImage.Name = "btInsertImage";
            this.btInsertImage.Obj = this;
            this.btInsertImage.Selected = false;
            this.btInsertImage.Size = new System.Drawing.Size(40, 23);
            this.btInsertImage.TabIndex = 69;
            this.btInsertImage.ToolTipText = "图片";
            this.btInsertImage.TrigFocusEvent = true;
            // 
            // btTextBold
            // 
            this.btTextBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btTextBold.Exclusion = true;
            this.btTextBold.ImageDsiable = null;
            this.btTextBold.ImageSelect = null;
            this.btTextBold.ImageSelectOver = null;
            this.btTextBold.ImageUnselect = null;
            this.btTextBold.ImageUnselectOver = null;
            this.btTextBold.Location = new System.Drawing.Point(37, 310);
            this.btTextBold.Name = "btTextBold";
            this.btTextBold.Obj = this;
        }

        #endregion
    }
}
