namespace Veltetec
{
   public partial class AdSetForm : System.Windows.Forms.Form
   {
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      private System.ComponentModel.IContainer components;
      public System.Windows.Forms.TabControl tabAdSet;
      public System.Windows.Forms.TabPage tabpPreviewAdSet;
      public System.Windows.Forms.GroupBox groupBox1;
      public System.Windows.Forms.Button btAdSnapPdfDirBrowse;
      public System.Windows.Forms.Button btAdSnapPicDirBrowse;
      public System.Windows.Forms.Label lbAdSnapPdfPath;
      public System.Windows.Forms.Label lbAdSnapPicPath;
      public System.Windows.Forms.TabPage tabpRecordAdSet;
      public System.Windows.Forms.Button btAdSetApply;
      public System.Windows.Forms.Button btAdSetCancel;
      public System.Windows.Forms.Button btAdSetOK;
      public System.Windows.Forms.TextBox txtAdSnapPdfDir;
      public System.Windows.Forms.TextBox txtAdSnapPicDir;
      #region Windows 窗体设计器生成的代码

    
      private void InitializeComponent()
        {
            this.tabAdSet = new System.Windows.Forms.TabControl();
            this.tabpPreviewAdSet = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckAdIsRecordAudio = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btAdRecordDirBrowse = new System.Windows.Forms.Button();
            this.txtAdRecordFileDir = new System.Windows.Forms.TextBox();
            this.lbAdRecordFileDir = new System.Windows.Forms.Label();
            this.btAdSnapOcrDirBrowse = new System.Windows.Forms.Button();
            this.txtAdSnapOcrDir = new System.Windows.Forms.TextBox();
            this.lbAdSnapOcrPath = new System.Windows.Forms.Label();
            this.txtAdSnapPdfDir = new System.Windows.Forms.TextBox();
            this.txtAdSnapPicDir = new System.Windows.Forms.TextBox();
            this.btAdSnapPdfDirBrowse = new System.Windows.Forms.Button();
            this.btAdSnapPicDirBrowse = new System.Windows.Forms.Button();
            this.lbAdSnapPdfPath = new System.Windows.Forms.Label();
            this.lbAdSnapPicPath = new System.Windows.Forms.Label();
            this.tabpRecordAdSet = new System.Windows.Forms.TabPage();
            this.gbSelectDevice = new System.Windows.Forms.GroupBox();
            this.rbConnectWirelessDevice = new System.Windows.Forms.RadioButton();
            this.rbConnectWiredDevice = new System.Windows.Forms.RadioButton();
            this.tbpAdProp = new System.Windows.Forms.TabPage();
            this.btAdDefaultGain = new System.Windows.Forms.Button();
            this.btAdDefaultBackLight = new System.Windows.Forms.Button();
            this.cbAdPowerline = new System.Windows.Forms.ComboBox();
            this.txtAdGain = new System.Windows.Forms.TextBox();
            this.txtAdBackLight = new System.Windows.Forms.TextBox();
            this.lbAdPowerline = new System.Windows.Forms.Label();
            this.lbAdGain = new System.Windows.Forms.Label();
            this.lbAdBackLight = new System.Windows.Forms.Label();
            this.tbAdGain = new System.Windows.Forms.TrackBar();
            this.tbAdBackLight = new System.Windows.Forms.TrackBar();
            this.btAdSetApply = new System.Windows.Forms.Button();
            this.btAdSetCancel = new System.Windows.Forms.Button();
            this.btAdSetOK = new System.Windows.Forms.Button();
            this.tabAdSet.SuspendLayout();
            this.tabpPreviewAdSet.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabpRecordAdSet.SuspendLayout();
            this.gbSelectDevice.SuspendLayout();
            this.tbpAdProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdBackLight)).BeginInit();
            this.SuspendLayout();
            // 
            // tabAdSet
            // 
            this.tabAdSet.Controls.Add(this.tabpPreviewAdSet);
            this.tabAdSet.Controls.Add(this.tabpRecordAdSet);
            this.tabAdSet.Controls.Add(this.tbpAdProp);
            this.tabAdSet.ItemSize = new System.Drawing.Size(48, 26);
            this.tabAdSet.Location = new System.Drawing.Point(-4, -2);
            this.tabAdSet.Name = "tabAdSet";
            this.tabAdSet.SelectedIndex = 0;
            this.tabAdSet.Size = new System.Drawing.Size(360, 369);
            this.tabAdSet.TabIndex = 1;
            // 
            // tabpPreviewAdSet
            // 
            this.tabpPreviewAdSet.Controls.Add(this.groupBox4);
            this.tabpPreviewAdSet.Controls.Add(this.groupBox1);
            this.tabpPreviewAdSet.Location = new System.Drawing.Point(4, 30);
            this.tabpPreviewAdSet.Name = "tabpPreviewAdSet";
            this.tabpPreviewAdSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabpPreviewAdSet.Size = new System.Drawing.Size(352, 335);
            this.tabpPreviewAdSet.TabIndex = 0;
            this.tabpPreviewAdSet.Text = "扫描";
            this.tabpPreviewAdSet.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckAdIsRecordAudio);
            this.groupBox4.Location = new System.Drawing.Point(6, 190);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(344, 43);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            // 
            // ckAdIsRecordAudio
            // 
            this.ckAdIsRecordAudio.AutoSize = true;
            this.ckAdIsRecordAudio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckAdIsRecordAudio.Location = new System.Drawing.Point(41, 20);
            this.ckAdIsRecordAudio.Name = "ckAdIsRecordAudio";
            this.ckAdIsRecordAudio.Size = new System.Drawing.Size(72, 16);
            this.ckAdIsRecordAudio.TabIndex = 0;
            this.ckAdIsRecordAudio.Text = "录像声音";
            this.ckAdIsRecordAudio.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btAdRecordDirBrowse);
            this.groupBox1.Controls.Add(this.txtAdRecordFileDir);
            this.groupBox1.Controls.Add(this.lbAdRecordFileDir);
            this.groupBox1.Controls.Add(this.btAdSnapOcrDirBrowse);
            this.groupBox1.Controls.Add(this.txtAdSnapOcrDir);
            this.groupBox1.Controls.Add(this.lbAdSnapOcrPath);
            this.groupBox1.Controls.Add(this.txtAdSnapPdfDir);
            this.groupBox1.Controls.Add(this.txtAdSnapPicDir);
            this.groupBox1.Controls.Add(this.btAdSnapPdfDirBrowse);
            this.groupBox1.Controls.Add(this.btAdSnapPicDirBrowse);
            this.groupBox1.Controls.Add(this.lbAdSnapPdfPath);
            this.groupBox1.Controls.Add(this.lbAdSnapPicPath);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 183);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // btAdRecordDirBrowse
            // 
            this.btAdRecordDirBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdRecordDirBrowse.Location = new System.Drawing.Point(277, 146);
            this.btAdRecordDirBrowse.Name = "btAdRecordDirBrowse";
            this.btAdRecordDirBrowse.Size = new System.Drawing.Size(63, 24);
            this.btAdRecordDirBrowse.TabIndex = 48;
            this.btAdRecordDirBrowse.Text = "浏览";
            this.btAdRecordDirBrowse.UseVisualStyleBackColor = true;
            // 
            // txtAdRecordFileDir
            // 
            this.txtAdRecordFileDir.Location = new System.Drawing.Point(10, 147);
            this.txtAdRecordFileDir.Name = "txtAdRecordFileDir";
            this.txtAdRecordFileDir.ReadOnly = true;
            this.txtAdRecordFileDir.Size = new System.Drawing.Size(264, 21);
            this.txtAdRecordFileDir.TabIndex = 47;
            // 
            // lbAdRecordFileDir
            // 
            this.lbAdRecordFileDir.AutoEllipsis = true;
            this.lbAdRecordFileDir.AutoSize = true;
            this.lbAdRecordFileDir.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbAdRecordFileDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdRecordFileDir.Location = new System.Drawing.Point(10, 132);
            this.lbAdRecordFileDir.Name = "lbAdRecordFileDir";
            this.lbAdRecordFileDir.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbAdRecordFileDir.Size = new System.Drawing.Size(77, 12);
            this.lbAdRecordFileDir.TabIndex = 46;
            this.lbAdRecordFileDir.Text = "录像文件路径";
            this.lbAdRecordFileDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btAdSnapOcrDirBrowse
            // 
            this.btAdSnapOcrDirBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSnapOcrDirBrowse.Location = new System.Drawing.Point(277, 105);
            this.btAdSnapOcrDirBrowse.Name = "btAdSnapOcrDirBrowse";
            this.btAdSnapOcrDirBrowse.Size = new System.Drawing.Size(64, 24);
            this.btAdSnapOcrDirBrowse.TabIndex = 45;
            this.btAdSnapOcrDirBrowse.Text = "浏览";
            this.btAdSnapOcrDirBrowse.UseVisualStyleBackColor = true;
            // 
            // txtAdSnapOcrDir
            // 
            this.txtAdSnapOcrDir.Location = new System.Drawing.Point(10, 108);
            this.txtAdSnapOcrDir.Name = "txtAdSnapOcrDir";
            this.txtAdSnapOcrDir.ReadOnly = true;
            this.txtAdSnapOcrDir.Size = new System.Drawing.Size(264, 21);
            this.txtAdSnapOcrDir.TabIndex = 44;
            // 
            // lbAdSnapOcrPath
            // 
            this.lbAdSnapOcrPath.AutoEllipsis = true;
            this.lbAdSnapOcrPath.AutoSize = true;
            this.lbAdSnapOcrPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbAdSnapOcrPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdSnapOcrPath.Location = new System.Drawing.Point(10, 93);
            this.lbAdSnapOcrPath.Name = "lbAdSnapOcrPath";
            this.lbAdSnapOcrPath.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbAdSnapOcrPath.Size = new System.Drawing.Size(47, 12);
            this.lbAdSnapOcrPath.TabIndex = 43;
            this.lbAdSnapOcrPath.Text = "OCR路径";
            this.lbAdSnapOcrPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAdSnapPdfDir
            // 
            this.txtAdSnapPdfDir.Location = new System.Drawing.Point(10, 69);
            this.txtAdSnapPdfDir.Name = "txtAdSnapPdfDir";
            this.txtAdSnapPdfDir.ReadOnly = true;
            this.txtAdSnapPdfDir.Size = new System.Drawing.Size(264, 21);
            this.txtAdSnapPdfDir.TabIndex = 38;
            // 
            // txtAdSnapPicDir
            // 
            this.txtAdSnapPicDir.Location = new System.Drawing.Point(10, 30);
            this.txtAdSnapPicDir.Name = "txtAdSnapPicDir";
            this.txtAdSnapPicDir.ReadOnly = true;
            this.txtAdSnapPicDir.Size = new System.Drawing.Size(264, 21);
            this.txtAdSnapPicDir.TabIndex = 38;
            // 
            // btAdSnapPdfDirBrowse
            // 
            this.btAdSnapPdfDirBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSnapPdfDirBrowse.Location = new System.Drawing.Point(277, 67);
            this.btAdSnapPdfDirBrowse.Name = "btAdSnapPdfDirBrowse";
            this.btAdSnapPdfDirBrowse.Size = new System.Drawing.Size(64, 24);
            this.btAdSnapPdfDirBrowse.TabIndex = 37;
            this.btAdSnapPdfDirBrowse.Text = "浏览";
            this.btAdSnapPdfDirBrowse.UseVisualStyleBackColor = true;
            // 
            // btAdSnapPicDirBrowse
            // 
            this.btAdSnapPicDirBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSnapPicDirBrowse.Location = new System.Drawing.Point(277, 29);
            this.btAdSnapPicDirBrowse.Name = "btAdSnapPicDirBrowse";
            this.btAdSnapPicDirBrowse.Size = new System.Drawing.Size(64, 24);
            this.btAdSnapPicDirBrowse.TabIndex = 37;
            this.btAdSnapPicDirBrowse.Text = "浏览";
            this.btAdSnapPicDirBrowse.UseVisualStyleBackColor = true;
            // 
            // lbAdSnapPdfPath
            // 
            this.lbAdSnapPdfPath.AutoEllipsis = true;
            this.lbAdSnapPdfPath.AutoSize = true;
            this.lbAdSnapPdfPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbAdSnapPdfPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdSnapPdfPath.Location = new System.Drawing.Point(9, 54);
            this.lbAdSnapPdfPath.Name = "lbAdSnapPdfPath";
            this.lbAdSnapPdfPath.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbAdSnapPdfPath.Size = new System.Drawing.Size(47, 12);
            this.lbAdSnapPdfPath.TabIndex = 29;
            this.lbAdSnapPdfPath.Text = "PDF路径";
            this.lbAdSnapPdfPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAdSnapPicPath
            // 
            this.lbAdSnapPicPath.AutoEllipsis = true;
            this.lbAdSnapPicPath.AutoSize = true;
            this.lbAdSnapPicPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbAdSnapPicPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdSnapPicPath.Location = new System.Drawing.Point(9, 15);
            this.lbAdSnapPicPath.Name = "lbAdSnapPicPath";
            this.lbAdSnapPicPath.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbAdSnapPicPath.Size = new System.Drawing.Size(53, 12);
            this.lbAdSnapPicPath.TabIndex = 29;
            this.lbAdSnapPicPath.Text = "图片路径";
            this.lbAdSnapPicPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabpRecordAdSet
            // 
            this.tabpRecordAdSet.Controls.Add(this.gbSelectDevice);
            this.tabpRecordAdSet.Location = new System.Drawing.Point(4, 30);
            this.tabpRecordAdSet.Name = "tabpRecordAdSet";
            this.tabpRecordAdSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabpRecordAdSet.Size = new System.Drawing.Size(352, 335);
            this.tabpRecordAdSet.TabIndex = 1;
            this.tabpRecordAdSet.Text = "设备";
            this.tabpRecordAdSet.UseVisualStyleBackColor = true;
            // 
            // gbSelectDevice
            // 
            this.gbSelectDevice.Controls.Add(this.rbConnectWirelessDevice);
            this.gbSelectDevice.Controls.Add(this.rbConnectWiredDevice);
            this.gbSelectDevice.Location = new System.Drawing.Point(6, 15);
            this.gbSelectDevice.Name = "gbSelectDevice";
            this.gbSelectDevice.Size = new System.Drawing.Size(343, 88);
            this.gbSelectDevice.TabIndex = 65;
            this.gbSelectDevice.TabStop = false;
            this.gbSelectDevice.Text = "连接设备选择";
            // 
            // rbConnectWirelessDevice
            // 
            this.rbConnectWirelessDevice.AutoSize = true;
            this.rbConnectWirelessDevice.Location = new System.Drawing.Point(8, 51);
            this.rbConnectWirelessDevice.Name = "rbConnectWirelessDevice";
            this.rbConnectWirelessDevice.Size = new System.Drawing.Size(95, 16);
            this.rbConnectWirelessDevice.TabIndex = 1;
            this.rbConnectWirelessDevice.Text = "无线设备连接";
            this.rbConnectWirelessDevice.UseVisualStyleBackColor = true;
            // 
            // rbConnectWiredDevice
            // 
            this.rbConnectWiredDevice.AutoSize = true;
            this.rbConnectWiredDevice.Location = new System.Drawing.Point(8, 26);
            this.rbConnectWiredDevice.Name = "rbConnectWiredDevice";
            this.rbConnectWiredDevice.Size = new System.Drawing.Size(95, 16);
            this.rbConnectWiredDevice.TabIndex = 0;
            this.rbConnectWiredDevice.Text = "有线设备连接";
            this.rbConnectWiredDevice.UseVisualStyleBackColor = true;
            // 
            // tbpAdProp
            // 
            this.tbpAdProp.Controls.Add(this.btAdDefaultGain);
            this.tbpAdProp.Controls.Add(this.btAdDefaultBackLight);
            this.tbpAdProp.Controls.Add(this.cbAdPowerline);
            this.tbpAdProp.Controls.Add(this.txtAdGain);
            this.tbpAdProp.Controls.Add(this.txtAdBackLight);
            this.tbpAdProp.Controls.Add(this.lbAdPowerline);
            this.tbpAdProp.Controls.Add(this.lbAdGain);
            this.tbpAdProp.Controls.Add(this.lbAdBackLight);
            this.tbpAdProp.Controls.Add(this.tbAdGain);
            this.tbpAdProp.Controls.Add(this.tbAdBackLight);
            this.tbpAdProp.Location = new System.Drawing.Point(4, 30);
            this.tbpAdProp.Name = "tbpAdProp";
            this.tbpAdProp.Size = new System.Drawing.Size(352, 335);
            this.tbpAdProp.TabIndex = 3;
            this.tbpAdProp.Text = "属性";
            this.tbpAdProp.UseVisualStyleBackColor = true;
            // 
            // btAdDefaultGain
            // 
            this.btAdDefaultGain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdDefaultGain.Location = new System.Drawing.Point(222, 114);
            this.btAdDefaultGain.Name = "btAdDefaultGain";
            this.btAdDefaultGain.Size = new System.Drawing.Size(74, 28);
            this.btAdDefaultGain.TabIndex = 63;
            this.btAdDefaultGain.Text = "默认";
            this.btAdDefaultGain.UseVisualStyleBackColor = true;
            // 
            // btAdDefaultBackLight
            // 
            this.btAdDefaultBackLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdDefaultBackLight.Location = new System.Drawing.Point(222, 55);
            this.btAdDefaultBackLight.Name = "btAdDefaultBackLight";
            this.btAdDefaultBackLight.Size = new System.Drawing.Size(74, 28);
            this.btAdDefaultBackLight.TabIndex = 63;
            this.btAdDefaultBackLight.Text = "默认";
            this.btAdDefaultBackLight.UseVisualStyleBackColor = true;
            // 
            // cbAdPowerline
            // 
            this.cbAdPowerline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdPowerline.Items.AddRange(new object[] {
            "50Hz",
            "60Hz"});
            this.cbAdPowerline.Location = new System.Drawing.Point(34, 179);
            this.cbAdPowerline.Name = "cbAdPowerline";
            this.cbAdPowerline.Size = new System.Drawing.Size(99, 20);
            this.cbAdPowerline.TabIndex = 62;
            // 
            // txtAdGain
            // 
            this.txtAdGain.Enabled = false;
            this.txtAdGain.Location = new System.Drawing.Point(173, 114);
            this.txtAdGain.Name = "txtAdGain";
            this.txtAdGain.ReadOnly = true;
            this.txtAdGain.Size = new System.Drawing.Size(30, 21);
            this.txtAdGain.TabIndex = 61;
            // 
            // txtAdBackLight
            // 
            this.txtAdBackLight.Enabled = false;
            this.txtAdBackLight.Location = new System.Drawing.Point(174, 56);
            this.txtAdBackLight.Name = "txtAdBackLight";
            this.txtAdBackLight.ReadOnly = true;
            this.txtAdBackLight.Size = new System.Drawing.Size(30, 21);
            this.txtAdBackLight.TabIndex = 61;
            // 
            // lbAdPowerline
            // 
            this.lbAdPowerline.AutoSize = true;
            this.lbAdPowerline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdPowerline.Location = new System.Drawing.Point(36, 159);
            this.lbAdPowerline.Name = "lbAdPowerline";
            this.lbAdPowerline.Size = new System.Drawing.Size(41, 12);
            this.lbAdPowerline.TabIndex = 57;
            this.lbAdPowerline.Text = "电力线";
            // 
            // lbAdGain
            // 
            this.lbAdGain.AutoSize = true;
            this.lbAdGain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdGain.Location = new System.Drawing.Point(36, 94);
            this.lbAdGain.Name = "lbAdGain";
            this.lbAdGain.Size = new System.Drawing.Size(53, 12);
            this.lbAdGain.TabIndex = 56;
            this.lbAdGain.Text = "目标亮度";
            // 
            // lbAdBackLight
            // 
            this.lbAdBackLight.AutoSize = true;
            this.lbAdBackLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbAdBackLight.Location = new System.Drawing.Point(32, 34);
            this.lbAdBackLight.Name = "lbAdBackLight";
            this.lbAdBackLight.Size = new System.Drawing.Size(53, 12);
            this.lbAdBackLight.TabIndex = 56;
            this.lbAdBackLight.Text = "逆光补偿";
            // 
            // tbAdGain
            // 
            this.tbAdGain.AutoSize = false;
            this.tbAdGain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbAdGain.Location = new System.Drawing.Point(34, 114);
            this.tbAdGain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbAdGain.Maximum = 6500;
            this.tbAdGain.Minimum = 2800;
            this.tbAdGain.Name = "tbAdGain";
            this.tbAdGain.Size = new System.Drawing.Size(130, 21);
            this.tbAdGain.TabIndex = 60;
            this.tbAdGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbAdGain.Value = 4500;
            // 
            // tbAdBackLight
            // 
            this.tbAdBackLight.AutoSize = false;
            this.tbAdBackLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbAdBackLight.Location = new System.Drawing.Point(34, 56);
            this.tbAdBackLight.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbAdBackLight.Maximum = 6500;
            this.tbAdBackLight.Minimum = 2800;
            this.tbAdBackLight.Name = "tbAdBackLight";
            this.tbAdBackLight.Size = new System.Drawing.Size(130, 21);
            this.tbAdBackLight.TabIndex = 60;
            this.tbAdBackLight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbAdBackLight.Value = 4500;
            // 
            // btAdSetApply
            // 
            this.btAdSetApply.Enabled = false;
            this.btAdSetApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSetApply.Location = new System.Drawing.Point(275, 369);
            this.btAdSetApply.Name = "btAdSetApply";
            this.btAdSetApply.Size = new System.Drawing.Size(74, 28);
            this.btAdSetApply.TabIndex = 52;
            this.btAdSetApply.Text = "应用";
            this.btAdSetApply.UseVisualStyleBackColor = true;
            // 
            // btAdSetCancel
            // 
            this.btAdSetCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSetCancel.Location = new System.Drawing.Point(200, 369);
            this.btAdSetCancel.Name = "btAdSetCancel";
            this.btAdSetCancel.Size = new System.Drawing.Size(74, 28);
            this.btAdSetCancel.TabIndex = 54;
            this.btAdSetCancel.Text = "取消";
            this.btAdSetCancel.UseVisualStyleBackColor = true;
            // 
            // btAdSetOK
            // 
            this.btAdSetOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAdSetOK.Location = new System.Drawing.Point(125, 369);
            this.btAdSetOK.Name = "btAdSetOK";
            this.btAdSetOK.Size = new System.Drawing.Size(74, 28);
            this.btAdSetOK.TabIndex = 53;
            this.btAdSetOK.Text = "确定";
            this.btAdSetOK.UseVisualStyleBackColor = true;
            // 
            // AdSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 396);
            this.Controls.Add(this.btAdSetApply);
            this.Controls.Add(this.btAdSetCancel);
            this.Controls.Add(this.btAdSetOK);
            this.Controls.Add(this.tabAdSet);
            this.Name = "AdSetForm";
            this.Text = "设置";
            this.tabAdSet.ResumeLayout(false);
            this.tabpPreviewAdSet.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabpRecordAdSet.ResumeLayout(false);
            this.gbSelectDevice.ResumeLayout(false);
            this.gbSelectDevice.PerformLayout();
            this.tbpAdProp.ResumeLayout(false);
            this.tbpAdProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdBackLight)).EndInit();
            this.ResumeLayout(false);

        }
        public System.Windows.Forms.TabPage tbpAdProp;
        public System.Windows.Forms.Button btAdSnapOcrDirBrowse;
        public System.Windows.Forms.TextBox txtAdSnapOcrDir;
        public System.Windows.Forms.Label lbAdSnapOcrPath;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox ckAdIsRecordAudio;
        public System.Windows.Forms.Button btAdRecordDirBrowse;
        public System.Windows.Forms.TextBox txtAdRecordFileDir;
        public System.Windows.Forms.Label lbAdRecordFileDir;
        #endregion
        public System.Windows.Forms.Button btAdDefaultGain;
        public System.Windows.Forms.Button btAdDefaultBackLight;
        public System.Windows.Forms.ComboBox cbAdPowerline;
        public System.Windows.Forms.TextBox txtAdGain;
        public System.Windows.Forms.TextBox txtAdBackLight;
        public System.Windows.Forms.Label lbAdPowerline;
        public System.Windows.Forms.Label lbAdGain;
        public System.Windows.Forms.Label lbAdBackLight;
        public System.Windows.Forms.TrackBar tbAdGain;
        public System.Windows.Forms.TrackBar tbAdBackLight;
      public System.Windows.Forms.GroupBox gbSelectDevice;
      private void btAdSetCancel_Click(object sender, System.EventArgs e)
      {
         this.Dispose();
                    
      }

      public System.Windows.Forms.RadioButton rbConnectWirelessDevice;
      public System.Windows.Forms.RadioButton rbConnectWiredDevice;
	}
}
