/*
 * Sets up the pen, pencil and shape-tab buttons, with images loaded from the form's resources and
 * several hidden.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veltetec
{
    /// <summary>
	/// 摘要说明。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region ---------------------------------------シリンダーⅡ--------------------------------------▁▃▅▇█▓▒░(ˉ▽ˉ；)...

        /// <summary>
        /// Needs every referenced control already constructed, because it only sets properties on
        /// them.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.btPen.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btPen.ImageSelectOver")));
			this.btPen.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btPen.ImageUnselect")));
			this.btPen.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btPen.ImageUnselectOver")));
			this.btPen.Location = new System.Drawing.Point(93, 35);
			this.btPen.Name = "btPen";
			this.btPen.Obj = this;
			this.btPen.Selected = false;
			this.btPen.Size = new System.Drawing.Size(40, 23);
			this.btPen.TabIndex = 54;
            btPen.ToolTipText = "钢笔";   
			this.btPen.TrigFocusEvent = false;
			// 
			// btPencil
			// 
			this.btPencil.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPencil.BackgroundImage")));
			this.btPencil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btPencil.Exclusion = true;
			this.btPencil.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btPencil.ImageDsiable")));
			this.btPencil.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btPencil.ImageSelect")));
			this.btPencil.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btPencil.ImageSelectOver")));
			this.btPencil.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btPencil.ImageUnselect")));
			this.btPencil.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btPencil.ImageUnselectOver")));
			this.btPencil.Location = new System.Drawing.Point(33, 35);
			this.btPencil.Name = "btPencil";
			this.btPencil.Obj = this;
			this.btPencil.Selected = false;
			this.btPencil.Size = new System.Drawing.Size(40, 23);
			this.btPencil.TabIndex = 53;
            btPencil.ToolTipText = "铅笔";           
			this.btPencil.TrigFocusEvent = false;


            #region 形状

            
            tbPShape.Controls.Add(this.btTool45triangle);
            tbPShape.Controls.Add(this.pnDSharpBdary3);
            tbPShape.Controls.Add(this.pnDSharpBdary2);
            tbPShape.Controls.Add(this.pnDSharpBdary1);
            tbPShape.Controls.Add(this.btTool30triangle);
            tbPShape.Controls.Add(this.btToolCompasses);
            tbPShape.Controls.Add(this.btToolProtractor);


            tbPShape.Controls.Add(this.oCheckButton47);
            tbPShape.Controls.Add(this.oCheckButton48);
            tbPShape.Controls.Add(this.oCheckButton49);
            tbPShape.Controls.Add(this.btToolRuler);
            tbPShape.Controls.Add(this.oCheckButton50);
            tbPShape.Controls.Add(this.oCheckButton51);
            tbPShape.Controls.Add(this.oCheckButton52);
            tbPShape.Controls.Add(this.oCheckButton53);
            tbPShape.Controls.Add(this.oCheckButton54);
            tbPShape.Controls.Add(this.oCheckButton57);
            tbPShape.Controls.Add(this.oCheckButton58);
            tbPShape.Controls.Add(this.btCchapter);
            tbPShape.Controls.Add(this.btMsubtitles);
            tbPShape.Controls.Add(this.btSignature);
            tbPShape.Controls.Add(this.btLightning);
            tbPShape.Controls.Add(this.btCross);
            tbPShape.Controls.Add(this.oCheckButton20);
            tbPShape.Controls.Add(this.btAbsEquations);
            tbPShape.Controls.Add(this.oCheckButton32);
            tbPShape.Controls.Add(this.oCheckButton33);
            tbPShape.Controls.Add(this.oCheckButton34);
            tbPShape.Controls.Add(this.oCheckButton35);
            tbPShape.Controls.Add(this.oCheckButton36);
            tbPShape.Controls.Add(this.oCheckButton37);
            tbPShape.Controls.Add(this.oCheckButton38);
            tbPShape.Controls.Add(this.btLinearEquations);
            tbPShape.Controls.Add(this.oCheckButton40);
            tbPShape.Controls.Add(this.oCheckButton41);
            tbPShape.Controls.Add(this.btHollowArc);
            tbPShape.Controls.Add(this.btMoon);
            tbPShape.Controls.Add(this.btLingStation);
            tbPShape.Controls.Add(this.btString);
            tbPShape.Controls.Add(this.btCylinder);
            tbPShape.Controls.Add(this.btCube);
            tbPShape.Controls.Add(this.btConcentriCircles);
            tbPShape.Controls.Add(this.btEllipse);
            tbPShape.Controls.Add(this.btRightTri);
            tbPShape.Controls.Add(this.btERectangle);
            tbPShape.Controls.Add(this.btIsoscelesTri);
            tbPShape.Controls.Add(this.btParallelogram);
            tbPShape.Controls.Add(this.btRhombus);
            tbPShape.Controls.Add(this.btRectangle);
            tbPShape.Controls.Add(this.btRounded);
            tbPShape.Controls.Add(this.btElbowArrow);
            tbPShape.Controls.Add(this.btDArrowElbow);
            tbPShape.Controls.Add(this.btCurveArrow);
            tbPShape.Controls.Add(this.btElbow);
            tbPShape.Controls.Add(this.btFoldingAngle);
            tbPShape.Controls.Add(this.btInhibit);
            tbPShape.Controls.Add(this.btSmilingFace);
            tbPShape.Controls.Add(this.btHeart);
            tbPShape.Controls.Add(this.btDArrowLine);
            tbPShape.Controls.Add(this.btCurve);
            tbPShape.Controls.Add(this.btLine);
            tbPShape.Controls.Add(this.btLineArrow);
            tbPShape.Location = new System.Drawing.Point(4, 58);
            tbPShape.Name = "tbPShape";
            tbPShape.Padding = new System.Windows.Forms.Padding(3);
            tbPShape.Size = new System.Drawing.Size(191, 499);
            tbPShape.TabIndex = 1;
            tbPShape.Text = "形状";
            tbPShape.UseVisualStyleBackColor = true;
            //
            // btTool45triangle
            //
            this.btTool45triangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btTool45triangle.BackgroundImage")));
            this.btTool45triangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btTool45triangle.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btTool45triangle.ImageDefault")));
            this.btTool45triangle.ImageDown = ((System.Drawing.Image)(resources.GetObject("btTool45triangle.ImageDown")));
            this.btTool45triangle.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btTool45triangle.ImageDsiable")));
            this.btTool45triangle.ImageOver = ((System.Drawing.Image)(resources.GetObject("btTool45triangle.ImageOver")));
            this.btTool45triangle.Location = new System.Drawing.Point(7, 326);
            this.btTool45triangle.Name = "btTool45triangle";
            this.btTool45triangle.Size = new System.Drawing.Size(37, 20);
            this.btTool45triangle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btTool45triangle.TabIndex = 118;
            this.btTool45triangle.TabStop = false;
            this.btTool45triangle.ToolTipText = "45度三角尺";
          
            //
            // pnDSharpBdary3
            //
            this.pnDSharpBdary3.BackColor = System.Drawing.Color.DarkRed;        
            this.pnDSharpBdary3.Location = new System.Drawing.Point(2, 359);
            this.pnDSharpBdary3.Name = "pnDSharpBdary3";
            this.pnDSharpBdary3.Size = new System.Drawing.Size(177, 8);
            this.pnDSharpBdary3.TabIndex = 113;

            //
            // pnDSharpBdary2
            //
            this.pnDSharpBdary2.BackColor = System.Drawing.Color.DarkRed;            
            this.pnDSharpBdary2.Location = new System.Drawing.Point(-1, 258);
            this.pnDSharpBdary2.Name = "pnDSharpBdary2";
            this.pnDSharpBdary2.Size = new System.Drawing.Size(177, 8);
            this.pnDSharpBdary2.TabIndex = 112;
  

            //
            // pnDSharpBdary1
            //
            this.pnDSharpBdary1.BackColor = System.Drawing.Color.Black;            
            this.pnDSharpBdary1.Location = new System.Drawing.Point(3, 72);
            this.pnDSharpBdary1.Name = "pnDSharpBdary1";
            this.pnDSharpBdary1.Size = new System.Drawing.Size(177, 8);
            this.pnDSharpBdary1.TabIndex = 111;

            //
            // btTool30triangle
            //
            this.btTool30triangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btTool30triangle.BackgroundImage")));
            this.btTool30triangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btTool30triangle.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btTool30triangle.ImageDefault")));
            this.btTool30triangle.ImageDown = ((System.Drawing.Image)(resources.GetObject("btTool30triangle.ImageDown")));
            this.btTool30triangle.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btTool30triangle.ImageDsiable")));
            this.btTool30triangle.ImageOver = ((System.Drawing.Image)(resources.GetObject("btTool30triangle.ImageOver")));
            this.btTool30triangle.Location = new System.Drawing.Point(136, 300);
            this.btTool30triangle.Name = "btTool30triangle";
            this.btTool30triangle.Size = new System.Drawing.Size(37, 20);
            this.btTool30triangle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btTool30triangle.TabIndex = 117;
            this.btTool30triangle.TabStop = false;
            this.btTool30triangle.ToolTipText = "30度三角尺";

            //
            // btToolCompasses
            //
            this.btToolCompasses.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btToolCompasses.BackgroundImage")));
            this.btToolCompasses.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btToolCompasses.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btToolCompasses.ImageDefault")));
            this.btToolCompasses.ImageDown = ((System.Drawing.Image)(resources.GetObject("btToolCompasses.ImageDown")));
            this.btToolCompasses.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btToolCompasses.ImageDsiable")));
            this.btToolCompasses.ImageOver = ((System.Drawing.Image)(resources.GetObject("btToolCompasses.ImageOver")));
            this.btToolCompasses.Location = new System.Drawing.Point(93, 300);
            this.btToolCompasses.Name = "btToolCompasses";
            this.btToolCompasses.Size = new System.Drawing.Size(37, 20);
            this.btToolCompasses.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btToolCompasses.TabIndex = 116;
            this.btToolCompasses.TabStop = false;
            this.btToolCompasses.ToolTipText = "量角器";

            //
            // btToolProtractor
            //
            this.btToolProtractor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btToolProtractor.BackgroundImage")));
            this.btToolProtractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btToolProtractor.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btToolProtractor.ImageDefault")));
            this.btToolProtractor.ImageDown = ((System.Drawing.Image)(resources.GetObject("btToolProtractor.ImageDown")));
            this.btToolProtractor.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btToolProtractor.ImageDsiable")));
            this.btToolProtractor.ImageOver = ((System.Drawing.Image)(resources.GetObject("btToolProtractor.ImageOver")));
            this.btToolProtractor.Location = new System.Drawing.Point(50, 300);
            this.btToolProtractor.Name = "btToolProtractor";
            this.btToolProtractor.Size = new System.Drawing.Size(37, 20);
            this.btToolProtractor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btToolProtractor.TabIndex = 115;
            this.btToolProtractor.TabStop = false;
            this.btToolProtractor.ToolTipText = "圆规";
        

            // 
            // oCheckButton47
            // 
            this.oCheckButton47.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.BackgroundImage")));
            this.oCheckButton47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton47.Exclusion = true;
            this.oCheckButton47.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.ImageDsiable")));
            this.oCheckButton47.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.ImageSelect")));
            this.oCheckButton47.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.ImageSelectOver")));
            this.oCheckButton47.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.ImageUnselect")));
            this.oCheckButton47.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton47.ImageUnselectOver")));
            this.oCheckButton47.Location = new System.Drawing.Point(86, 456);
            this.oCheckButton47.Name = "oCheckButton47";
            this.oCheckButton47.Obj = this;
            this.oCheckButton47.Selected = false;
            this.oCheckButton47.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton47.TabIndex = 106;
            this.oCheckButton47.ToolTipText = "正弦曲线";            
            this.oCheckButton47.TrigFocusEvent = false;
            this.oCheckButton47.Visible = false;
            // 
            // oCheckButton48
            // 
            this.oCheckButton48.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.BackgroundImage")));
            this.oCheckButton48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton48.Exclusion = true;
            this.oCheckButton48.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.ImageDsiable")));
            this.oCheckButton48.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.ImageSelect")));
            this.oCheckButton48.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.ImageSelectOver")));
            this.oCheckButton48.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.ImageUnselect")));
            this.oCheckButton48.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton48.ImageUnselectOver")));
            this.oCheckButton48.Location = new System.Drawing.Point(127, 458);
            this.oCheckButton48.Name = "oCheckButton48";
            this.oCheckButton48.Obj = this;
            this.oCheckButton48.Selected = false;
            this.oCheckButton48.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton48.TabIndex = 107;
            this.oCheckButton48.ToolTipText = "正弦双曲函数";            
            this.oCheckButton48.TrigFocusEvent = false;
            this.oCheckButton48.Visible = false;
            // 
            // oCheckButton49
            // 
            this.oCheckButton49.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.BackgroundImage")));
            this.oCheckButton49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton49.Exclusion = true;
            this.oCheckButton49.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.ImageDsiable")));
            this.oCheckButton49.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.ImageSelect")));
            this.oCheckButton49.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.ImageSelectOver")));
            this.oCheckButton49.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.ImageUnselect")));
            this.oCheckButton49.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton49.ImageUnselectOver")));
            this.oCheckButton49.Location = new System.Drawing.Point(7, 456);
            this.oCheckButton49.Name = "oCheckButton49";
            this.oCheckButton49.Obj = this;
            this.oCheckButton49.Selected = false;
            this.oCheckButton49.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton49.TabIndex = 104;
            this.oCheckButton49.ToolTipText = "正切曲线";            
            this.oCheckButton49.TrigFocusEvent = false;
            this.oCheckButton49.Visible = false;
            //
            // btToolRuler
            //
            this.btToolRuler.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btToolRuler.BackgroundImage")));
            this.btToolRuler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btToolRuler.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btToolRuler.ImageDefault")));
            this.btToolRuler.ImageDown = ((System.Drawing.Image)(resources.GetObject("btToolRuler.ImageDown")));
            this.btToolRuler.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btToolRuler.ImageDsiable")));
            this.btToolRuler.ImageOver = ((System.Drawing.Image)(resources.GetObject("btToolRuler.ImageOver")));
            this.btToolRuler.Location = new System.Drawing.Point(7, 300);
            this.btToolRuler.Name = "btToolRuler";
            this.btToolRuler.Size = new System.Drawing.Size(37, 20);
            this.btToolRuler.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btToolRuler.TabIndex = 114;
            this.btToolRuler.TabStop = false;
            this.btToolRuler.ToolTipText = "直尺";
            // 
            // oCheckButton50
            // 
            this.oCheckButton50.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.BackgroundImage")));
            this.oCheckButton50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton50.Exclusion = true;
            this.oCheckButton50.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.ImageDsiable")));
            this.oCheckButton50.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.ImageSelect")));
            this.oCheckButton50.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.ImageSelectOver")));
            this.oCheckButton50.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.ImageUnselect")));
            this.oCheckButton50.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton50.ImageUnselectOver")));
            this.oCheckButton50.Location = new System.Drawing.Point(47, 458);
            this.oCheckButton50.Name = "oCheckButton50";
            this.oCheckButton50.Obj = this;
            this.oCheckButton50.Selected = false;
            this.oCheckButton50.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton50.TabIndex = 105;
            this.oCheckButton50.ToolTipText = "正切双曲线";          
            this.oCheckButton50.TrigFocusEvent = false;
            this.oCheckButton50.Visible = false;
            // 
            // oCheckButton51
            // 
            this.oCheckButton51.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.BackgroundImage")));
            this.oCheckButton51.Exclusion = true;
            this.oCheckButton51.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.ImageDsiable")));
            this.oCheckButton51.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.ImageSelect")));
            this.oCheckButton51.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.ImageSelectOver")));
            this.oCheckButton51.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.ImageUnselect")));
            this.oCheckButton51.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton51.ImageUnselectOver")));
            this.oCheckButton51.Location = new System.Drawing.Point(86, 434);
            this.oCheckButton51.Name = "oCheckButton51";
            this.oCheckButton51.Obj = this;
            this.oCheckButton51.Selected = false;
            this.oCheckButton51.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton51.TabIndex = 102;
            this.oCheckButton51.ToolTipText = "余弦曲线";          
            this.oCheckButton51.TrigFocusEvent = false;
            this.oCheckButton51.Visible = false;
            // 
            // oCheckButton52
            // 
            this.oCheckButton52.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.BackgroundImage")));
            this.oCheckButton52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton52.Exclusion = true;
            this.oCheckButton52.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.ImageDsiable")));
            this.oCheckButton52.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.ImageSelect")));
            this.oCheckButton52.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.ImageSelectOver")));
            this.oCheckButton52.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.ImageUnselect")));
            this.oCheckButton52.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton52.ImageUnselectOver")));
            this.oCheckButton52.Location = new System.Drawing.Point(127, 436);
            this.oCheckButton52.Name = "oCheckButton52";
            this.oCheckButton52.Obj = this;
            this.oCheckButton52.Selected = false;
            this.oCheckButton52.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton52.TabIndex = 103;
            this.oCheckButton52.ToolTipText = "余弦双曲线";           
            this.oCheckButton52.TrigFocusEvent = false;
            this.oCheckButton52.Visible = false;
            // 
            // oCheckButton53
            // 
            this.oCheckButton53.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.BackgroundImage")));
            this.oCheckButton53.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton53.Exclusion = true;
            this.oCheckButton53.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.ImageDsiable")));
            this.oCheckButton53.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.ImageSelect")));
            this.oCheckButton53.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.ImageSelectOver")));
            this.oCheckButton53.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.ImageUnselect")));
            this.oCheckButton53.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton53.ImageUnselectOver")));
            this.oCheckButton53.Location = new System.Drawing.Point(7, 434);
            this.oCheckButton53.Name = "oCheckButton53";
            this.oCheckButton53.Obj = this;
            this.oCheckButton53.Selected = false;
            this.oCheckButton53.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton53.TabIndex = 100;
            this.oCheckButton53.ToolTipText = "余切曲线";            
            this.oCheckButton53.TrigFocusEvent = false;
            this.oCheckButton53.Visible = false;
            // 
            // oCheckButton54
            // 
            this.oCheckButton54.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.BackgroundImage")));
            this.oCheckButton54.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton54.Exclusion = true;
            this.oCheckButton54.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.ImageDsiable")));
            this.oCheckButton54.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.ImageSelect")));
            this.oCheckButton54.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.ImageSelectOver")));
            this.oCheckButton54.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.ImageUnselect")));
            this.oCheckButton54.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton54.ImageUnselectOver")));
            this.oCheckButton54.Location = new System.Drawing.Point(47, 436);
            this.oCheckButton54.Name = "oCheckButton54";
            this.oCheckButton54.Obj = this;
            this.oCheckButton54.Selected = false;
            this.oCheckButton54.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton54.TabIndex = 101;
            this.oCheckButton54.ToolTipText = "双曲线余切";          
            this.oCheckButton54.TrigFocusEvent = false;
            this.oCheckButton54.Visible = false;
            // 
            // oCheckButton57
            // 
            this.oCheckButton57.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.BackgroundImage")));
            this.oCheckButton57.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton57.Exclusion = true;
            this.oCheckButton57.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.ImageDsiable")));
            this.oCheckButton57.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.ImageSelect")));
            this.oCheckButton57.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.ImageSelectOver")));
            this.oCheckButton57.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.ImageUnselect")));
            this.oCheckButton57.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton57.ImageUnselectOver")));
            this.oCheckButton57.Location = new System.Drawing.Point(7, 479);
            this.oCheckButton57.Name = "oCheckButton57";
            this.oCheckButton57.Obj = this;
            this.oCheckButton57.Selected = false;
            this.oCheckButton57.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton57.TabIndex = 96;
            this.oCheckButton57.ToolTipText = "对数函数";           
            this.oCheckButton57.TrigFocusEvent = false;
            this.oCheckButton57.Visible = false;
            // 
            // oCheckButton58
            // 
            this.oCheckButton58.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.BackgroundImage")));
            this.oCheckButton58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton58.Exclusion = true;
            this.oCheckButton58.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.ImageDsiable")));
            this.oCheckButton58.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.ImageSelect")));
            this.oCheckButton58.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.ImageSelectOver")));
            this.oCheckButton58.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.ImageUnselect")));
            this.oCheckButton58.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton58.ImageUnselectOver")));
            this.oCheckButton58.Location = new System.Drawing.Point(47, 481);
            this.oCheckButton58.Name = "oCheckButton58";
            this.oCheckButton58.Obj = this;
            this.oCheckButton58.Selected = false;
            this.oCheckButton58.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton58.TabIndex = 97;
            this.oCheckButton58.ToolTipText = "指数函数";            
            this.oCheckButton58.TrigFocusEvent = false;
            this.oCheckButton58.Visible = false;
            // 
            // btCchapter
            // 
            this.btCchapter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCchapter.BackgroundImage")));
            this.btCchapter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCchapter.Enabled = false;
            this.btCchapter.Exclusion = true;
            this.btCchapter.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btCchapter.ImageDsiable")));
            this.btCchapter.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCchapter.ImageSelect")));
            this.btCchapter.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btCchapter.ImageSelectOver")));
            this.btCchapter.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btCchapter.ImageUnselect")));
            this.btCchapter.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btCchapter.ImageUnselectOver")));
            this.btCchapter.Location = new System.Drawing.Point(46, 272);
            this.btCchapter.Name = "btCchapter";
            this.btCchapter.Obj = this;
            this.btCchapter.Selected = false;
            this.btCchapter.Size = new System.Drawing.Size(37, 24);
            this.btCchapter.TabIndex = 94;
            this.btCchapter.ToolTipText = "图章";            
            this.btCchapter.TrigFocusEvent = false;
            this.btCchapter.Visible = false;
            // 
            // btMsubtitles
            // 
            this.btMsubtitles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.BackgroundImage")));
            this.btMsubtitles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMsubtitles.Enabled = false;
            this.btMsubtitles.Exclusion = true;
            this.btMsubtitles.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.ImageDsiable")));
            this.btMsubtitles.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.ImageSelect")));
            this.btMsubtitles.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.ImageSelectOver")));
            this.btMsubtitles.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.ImageUnselect")));
            this.btMsubtitles.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btMsubtitles.ImageUnselectOver")));
            this.btMsubtitles.Location = new System.Drawing.Point(87, 274);
            this.btMsubtitles.Name = "btMsubtitles";
            this.btMsubtitles.Obj = this;
            this.btMsubtitles.Selected = false;
            this.btMsubtitles.Size = new System.Drawing.Size(37, 20);
            this.btMsubtitles.TabIndex = 95;
            btMsubtitles.ToolTipText = "滚动字幕";            
            this.btMsubtitles.TrigFocusEvent = false;
            this.btMsubtitles.Visible = false;
            // 
            // btSignature
            // 
            this.btSignature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSignature.BackgroundImage")));
            this.btSignature.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btSignature.Enabled = false;
            this.btSignature.Exclusion = true;
            this.btSignature.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btSignature.ImageDsiable")));
            this.btSignature.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btSignature.ImageSelect")));
            this.btSignature.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btSignature.ImageSelectOver")));
            this.btSignature.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btSignature.ImageUnselect")));
            this.btSignature.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btSignature.ImageUnselectOver")));
            this.btSignature.Location = new System.Drawing.Point(7, 274);
            this.btSignature.Name = "btSignature";
            this.btSignature.Obj = this;
            this.btSignature.Selected = false;
            this.btSignature.Size = new System.Drawing.Size(37, 20);
            this.btSignature.TabIndex = 93;
            this.btSignature.ToolTipText = "签章";            
            this.btSignature.TrigFocusEvent = false;
            this.btSignature.Visible = false;
            // 
            // btLightning
            // 
            this.btLightning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLightning.BackgroundImage")));
            this.btLightning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLightning.Exclusion = true;
            this.btLightning.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btLightning.ImageDsiable")));
            this.btLightning.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btLightning.ImageSelect")));
            this.btLightning.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btLightning.ImageSelectOver")));
            this.btLightning.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btLightning.ImageUnselect")));
            this.btLightning.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btLightning.ImageUnselectOver")));
            this.btLightning.Location = new System.Drawing.Point(46, 228);
            this.btLightning.Name = "btLightning";
            this.btLightning.Obj = this;
            this.btLightning.Selected = false;
            this.btLightning.Size = new System.Drawing.Size(37, 24);
            this.btLightning.TabIndex = 92;
            this.btLightning.ToolTipText = "闪电";            
            this.btLightning.TrigFocusEvent = false;
            // 
            // btCross
            // 
            this.btCross.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCross.BackgroundImage")));
            this.btCross.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCross.Exclusion = true;
            this.btCross.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btCross.ImageDsiable")));
            this.btCross.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCross.ImageSelect")));
            this.btCross.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btCross.ImageSelectOver")));
            this.btCross.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btCross.ImageUnselect")));
            this.btCross.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btCross.ImageUnselectOver")));
            this.btCross.Location = new System.Drawing.Point(7, 230);
            this.btCross.Name = "btCross";
            this.btCross.Obj = this;
            this.btCross.Selected = false;
            this.btCross.Size = new System.Drawing.Size(37, 20);
            this.btCross.TabIndex = 91;
            this.btCross.ToolTipText = "禁止符";
            this.btCross.TrigFocusEvent = false;
            // 
            // oCheckButton20
            // 
            this.oCheckButton20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.BackgroundImage")));
            this.oCheckButton20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton20.Exclusion = true;
            this.oCheckButton20.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.ImageDsiable")));
            this.oCheckButton20.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.ImageSelect")));
            this.oCheckButton20.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.ImageSelectOver")));
            this.oCheckButton20.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.ImageUnselect")));
            this.oCheckButton20.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton20.ImageUnselectOver")));
            this.oCheckButton20.Location = new System.Drawing.Point(86, 389);
            this.oCheckButton20.Name = "oCheckButton20";
            this.oCheckButton20.Obj = this;
            this.oCheckButton20.Selected = false;
            this.oCheckButton20.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton20.TabIndex = 89;
            this.oCheckButton20.ToolTipText = "分式函数";          
            this.oCheckButton20.TrigFocusEvent = false;
            this.oCheckButton20.Visible = false;
            // 
            // btAbsEquations
            // 
            this.btAbsEquations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.BackgroundImage")));
            this.btAbsEquations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btAbsEquations.Exclusion = true;
            this.btAbsEquations.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.ImageDsiable")));
            this.btAbsEquations.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.ImageSelect")));
            this.btAbsEquations.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.ImageSelectOver")));
            this.btAbsEquations.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.ImageUnselect")));
            this.btAbsEquations.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btAbsEquations.ImageUnselectOver")));
            this.btAbsEquations.Location = new System.Drawing.Point(48, 368);
            this.btAbsEquations.Name = "btAbsEquations";
            this.btAbsEquations.Obj = this;
            this.btAbsEquations.Selected = false;
            this.btAbsEquations.Size = new System.Drawing.Size(37, 20);
            this.btAbsEquations.TabIndex = 90;
            this.btAbsEquations.ToolTipText = "绝对值函数";
            this.btAbsEquations.TrigFocusEvent = false;
            // 
            // oCheckButton32
            // 
            this.oCheckButton32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.BackgroundImage")));
            this.oCheckButton32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton32.Exclusion = true;
            this.oCheckButton32.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.ImageDsiable")));
            this.oCheckButton32.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.ImageSelect")));
            this.oCheckButton32.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.ImageSelectOver")));
            this.oCheckButton32.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.ImageUnselect")));
            this.oCheckButton32.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton32.ImageUnselectOver")));
            this.oCheckButton32.Location = new System.Drawing.Point(7, 389);
            this.oCheckButton32.Name = "oCheckButton32";
            this.oCheckButton32.Obj = this;
            this.oCheckButton32.Selected = false;
            this.oCheckButton32.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton32.TabIndex = 87;
            this.oCheckButton32.ToolTipText = "反正切函数";           
            this.oCheckButton32.TrigFocusEvent = false;
            this.oCheckButton32.Visible = false;
            // 
            // oCheckButton33
            // 
            this.oCheckButton33.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.BackgroundImage")));
            this.oCheckButton33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton33.Exclusion = true;
            this.oCheckButton33.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.ImageDsiable")));
            this.oCheckButton33.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.ImageSelect")));
            this.oCheckButton33.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.ImageSelectOver")));
            this.oCheckButton33.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.ImageUnselect")));
            this.oCheckButton33.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton33.ImageUnselectOver")));
            this.oCheckButton33.Location = new System.Drawing.Point(47, 391);
            this.oCheckButton33.Name = "oCheckButton33";
            this.oCheckButton33.Obj = this;
            this.oCheckButton33.Selected = false;
            this.oCheckButton33.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton33.TabIndex = 88;
            this.oCheckButton33.ToolTipText = "反正弦函数";          
            this.oCheckButton33.TrigFocusEvent = false;
            this.oCheckButton33.Visible = false;
            // 
            // oCheckButton34
            // 
            this.oCheckButton34.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.BackgroundImage")));
            this.oCheckButton34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton34.Exclusion = true;
            this.oCheckButton34.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.ImageDsiable")));
            this.oCheckButton34.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.ImageSelect")));
            this.oCheckButton34.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.ImageSelectOver")));
            this.oCheckButton34.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.ImageUnselect")));
            this.oCheckButton34.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton34.ImageUnselectOver")));
            this.oCheckButton34.Location = new System.Drawing.Point(86, 367);
            this.oCheckButton34.Name = "oCheckButton34";
            this.oCheckButton34.Obj = this;
            this.oCheckButton34.Selected = false;
            this.oCheckButton34.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton34.TabIndex = 85;
            this.oCheckButton34.ToolTipText = "反比例函数";     
            this.oCheckButton34.TrigFocusEvent = false;
            this.oCheckButton34.Visible = false;
            // 
            // oCheckButton35
            // 
            this.oCheckButton35.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.BackgroundImage")));
            this.oCheckButton35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton35.Exclusion = true;
            this.oCheckButton35.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.ImageDsiable")));
            this.oCheckButton35.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.ImageSelect")));
            this.oCheckButton35.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.ImageSelectOver")));
            this.oCheckButton35.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.ImageUnselect")));
            this.oCheckButton35.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton35.ImageUnselectOver")));
            this.oCheckButton35.Location = new System.Drawing.Point(127, 369);
            this.oCheckButton35.Name = "oCheckButton35";
            this.oCheckButton35.Obj = this;
            this.oCheckButton35.Selected = false;
            this.oCheckButton35.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton35.TabIndex = 86;
            this.oCheckButton35.ToolTipText = "反余切函数";            
            this.oCheckButton35.TrigFocusEvent = false;
            this.oCheckButton35.Visible = false;
            // 
            // oCheckButton36
            // 
            this.oCheckButton36.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.BackgroundImage")));
            this.oCheckButton36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton36.Exclusion = true;
            this.oCheckButton36.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.ImageDsiable")));
            this.oCheckButton36.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.ImageSelect")));
            this.oCheckButton36.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.ImageSelectOver")));
            this.oCheckButton36.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.ImageUnselect")));
            this.oCheckButton36.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton36.ImageUnselectOver")));
            this.oCheckButton36.Location = new System.Drawing.Point(127, 389);
            this.oCheckButton36.Name = "oCheckButton36";
            this.oCheckButton36.Obj = this;
            this.oCheckButton36.Selected = false;
            this.oCheckButton36.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton36.TabIndex = 83;
            this.oCheckButton36.ToolTipText = "标准正太分布函数";            
            this.oCheckButton36.TrigFocusEvent = false;
            this.oCheckButton36.Visible = false;
            // 
            // oCheckButton37
            // 
            this.oCheckButton37.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.BackgroundImage")));
            this.oCheckButton37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton37.Exclusion = true;
            this.oCheckButton37.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.ImageDsiable")));
            this.oCheckButton37.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.ImageSelect")));
            this.oCheckButton37.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.ImageSelectOver")));
            this.oCheckButton37.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.ImageUnselect")));
            this.oCheckButton37.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton37.ImageUnselectOver")));
            this.oCheckButton37.Location = new System.Drawing.Point(126, 413);
            this.oCheckButton37.Name = "oCheckButton37";
            this.oCheckButton37.Obj = this;
            this.oCheckButton37.Selected = false;
            this.oCheckButton37.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton37.TabIndex = 84;
            this.oCheckButton37.ToolTipText = "二次函数";           
            this.oCheckButton37.TrigFocusEvent = false;
            this.oCheckButton37.Visible = false;
            // 
            // oCheckButton38
            // 
            this.oCheckButton38.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.BackgroundImage")));
            this.oCheckButton38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton38.Exclusion = true;
            this.oCheckButton38.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.ImageDsiable")));
            this.oCheckButton38.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.ImageSelect")));
            this.oCheckButton38.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.ImageSelectOver")));
            this.oCheckButton38.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.ImageUnselect")));
            this.oCheckButton38.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton38.ImageUnselectOver")));
            this.oCheckButton38.Location = new System.Drawing.Point(86, 412);
            this.oCheckButton38.Name = "oCheckButton38";
            this.oCheckButton38.Obj = this;
            this.oCheckButton38.Selected = false;
            this.oCheckButton38.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton38.TabIndex = 81;
            this.oCheckButton38.ToolTipText = "三次函数";           
            this.oCheckButton38.TrigFocusEvent = false;
            this.oCheckButton38.Visible = false;
            // 
            // btLinearEquations
            // 
            this.btLinearEquations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.BackgroundImage")));
            this.btLinearEquations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLinearEquations.Exclusion = true;
            this.btLinearEquations.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.ImageDsiable")));
            this.btLinearEquations.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.ImageSelect")));
            this.btLinearEquations.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.ImageSelectOver")));
            this.btLinearEquations.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.ImageUnselect")));
            this.btLinearEquations.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btLinearEquations.ImageUnselectOver")));
            this.btLinearEquations.Location = new System.Drawing.Point(7, 368);
            this.btLinearEquations.Name = "btLinearEquations";
            this.btLinearEquations.Obj = this;
            this.btLinearEquations.Selected = false;
            this.btLinearEquations.Size = new System.Drawing.Size(37, 20);
            this.btLinearEquations.TabIndex = 82;
            this.btLinearEquations.ToolTipText = "一次函数";          
            this.btLinearEquations.TrigFocusEvent = false;
            // 
            // oCheckButton40
            // 
            this.oCheckButton40.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.BackgroundImage")));
            this.oCheckButton40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton40.Exclusion = true;
            this.oCheckButton40.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.ImageDsiable")));
            this.oCheckButton40.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.ImageSelect")));
            this.oCheckButton40.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.ImageSelectOver")));
            this.oCheckButton40.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.ImageUnselect")));
            this.oCheckButton40.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton40.ImageUnselectOver")));
            this.oCheckButton40.Location = new System.Drawing.Point(7, 412);
            this.oCheckButton40.Name = "oCheckButton40";
            this.oCheckButton40.Obj = this;
            this.oCheckButton40.Selected = false;
            this.oCheckButton40.Size = new System.Drawing.Size(37, 24);
            this.oCheckButton40.TabIndex = 79;
            this.oCheckButton40.ToolTipText = "开根号函数";          
            this.oCheckButton40.TrigFocusEvent = false;
            this.oCheckButton40.Visible = false;
            // 
            // oCheckButton41
            // 
            this.oCheckButton41.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.BackgroundImage")));
            this.oCheckButton41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.oCheckButton41.Exclusion = true;
            this.oCheckButton41.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.ImageDsiable")));
            this.oCheckButton41.ImageSelect = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.ImageSelect")));
            this.oCheckButton41.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.ImageSelectOver")));
            this.oCheckButton41.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.ImageUnselect")));
            this.oCheckButton41.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("oCheckButton41.ImageUnselectOver")));
            this.oCheckButton41.Location = new System.Drawing.Point(47, 414);
            this.oCheckButton41.Name = "oCheckButton41";
            this.oCheckButton41.Obj = this;
            this.oCheckButton41.Selected = false;
            this.oCheckButton41.Size = new System.Drawing.Size(37, 20);
            this.oCheckButton41.TabIndex = 80;
            this.oCheckButton41.ToolTipText = "开三次根函数";            
            this.oCheckButton41.TrigFocusEvent = false;
            this.oCheckButton41.Visible = false;
            //
            // btHollowArc
            // 
            this.btHollowArc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btHollowArc.BackgroundImage")));
            this.btHollowArc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btHollowArc.Exclusion = true;
            this.btHollowArc.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btHollowArc.ImageDsiable")));
            this.btHollowArc.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btHollowArc.ImageSelect")));
            this.btHollowArc.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btHollowArc.ImageSelectOver")));
            this.btHollowArc.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btHollowArc.ImageUnselect")));
            this.btHollowArc.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btHollowArc.ImageUnselectOver")));
            this.btHollowArc.Location = new System.Drawing.Point(86, 179);
            this.btHollowArc.Name = "btHollowArc";
            this.btHollowArc.Obj = this;
            this.btHollowArc.Selected = false;
            this.btHollowArc.Size = new System.Drawing.Size(37, 24);
            this.btHollowArc.TabIndex = 77;
            this.btHollowArc.ToolTipText = "空心弧";
            this.btHollowArc.TrigFocusEvent = false;
            // 
            // btMoon
            // 
            this.btMoon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMoon.BackgroundImage")));
            this.btMoon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btMoon.Exclusion = true;
            this.btMoon.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btMoon.ImageDsiable")));
            this.btMoon.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btMoon.ImageSelect")));
            this.btMoon.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btMoon.ImageSelectOver")));
            this.btMoon.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btMoon.ImageUnselect")));
            this.btMoon.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btMoon.ImageUnselectOver")));
            this.btMoon.Location = new System.Drawing.Point(127, 181);
            this.btMoon.Name = "btMoon";
            this.btMoon.Obj = this;
            this.btMoon.Selected = false;
            this.btMoon.Size = new System.Drawing.Size(37, 20);
            this.btMoon.TabIndex = 78;
            this.btMoon.ToolTipText = "月亮";
            this.btMoon.TrigFocusEvent = false;
            // 
            // btLingStation
            // 
            this.btLingStation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLingStation.BackgroundImage")));
            this.btLingStation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btLingStation.Exclusion = true;
            this.btLingStation.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btLingStation.ImageDsiable")));
            this.btLingStation.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btLingStation.ImageSelect")));
            this.btLingStation.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btLingStation.ImageSelectOver")));
            this.btLingStation.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btLingStation.ImageUnselect")));
            this.btLingStation.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btLingStation.ImageUnselectOver")));
            this.btLingStation.Location = new System.Drawing.Point(7, 179);
            this.btLingStation.Name = "btLingStation";
            this.btLingStation.Obj = this;
            this.btLingStation.Selected = false;
            this.btLingStation.Size = new System.Drawing.Size(37, 24);
            this.btLingStation.TabIndex = 75;
            this.btLingStation.ToolTipText = "菱台";
            this.btLingStation.TrigFocusEvent = false;
            // 
            // btString
            // 
            this.btString.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btString.BackgroundImage")));
            this.btString.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btString.Exclusion = true;
            this.btString.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btString.ImageDsiable")));
            this.btString.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btString.ImageSelect")));
            this.btString.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btString.ImageSelectOver")));
            this.btString.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btString.ImageUnselect")));
            this.btString.ImageUnselectOver = ((System.Drawing.Image)(resources.GetObject("btString.ImageUnselectOver")));
            this.btString.Location = new System.Drawing.Point(47, 181);
            this.btString.Name = "btString";
            this.btString.Obj = this;
            this.btString.Selected = false;
            this.btString.Size = new System.Drawing.Size(37, 20);
            this.btString.TabIndex = 76;
            this.btString.ToolTipText = "弧形";
            this.btString.TrigFocusEvent = false;
            // 
            // btCylinder
            // 
            this.btCylinder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCylinder.BackgroundImage")));
            this.btCylinder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCylinder.Exclusion = true;
            this.btCylinder.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btCylinder.ImageDsiable")));
            this.btCylinder.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCylinder.ImageSelect")));
            this.btCylinder.ImageSelectOver = ((System.Drawing.Image)(resources.GetObject("btCylinder.ImageSelectOver")));
            this.btCylinder.ImageUnselect = ((System.Drawing.Image)(resources.GetObject("btCylinder.ImageUnselect")));

            #endregion
        }

        #endregion

    }
}
