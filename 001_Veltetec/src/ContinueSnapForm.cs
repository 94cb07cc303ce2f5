/*
 * Builds a fixed tool window for continuous capture: a large countdown label, text boxes for shot
 * count (default 20) and interval in seconds (default 3), and four image buttons, with pause and
 * stop starting hidden. The constructor lays out the controls first, then applies language-file
 * text.
 */
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Veltetec.oComponent2;

namespace Veltetec
{
	public class ContinueSnapForm : System.Windows.Forms.Form
	{
		#region 定义
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtSetAllPic;
		public System.Windows.Forms.TextBox txtSetTime;
		public System.Windows.Forms.Label label4;
		public oButton btContinueSnapStart;
		public oButton btContinueSnapPause;
		public oButton btContinueSnapCon;
		public oButton btContinueSnapQuit;
		public System.Windows.Forms.Label label5;
		/// <summary>
		/// Fires every 1000 ms once started.
		/// </summary>
		public System.Timers.Timer Timestart = new System.Timers.Timer(1000);
		#endregion

		#region functions
		public ContinueSnapForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the language file's captions replace the
			// designer's Chinese text.
			oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), MainForm.sw.LangFileName, this, MainForm.sw.CurFont);
			this.Text = oLang.oReadLangFromIni("ContinueSnapForm", "Text_ContinueSnapForm");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContinueSnapForm));
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSetAllPic = new System.Windows.Forms.TextBox();
			this.txtSetTime = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btContinueSnapStart = new oButton();
			this.btContinueSnapPause = new oButton();
			this.btContinueSnapCon = new oButton();
			this.btContinueSnapQuit = new oButton();
			this.label5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapPause)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapCon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapQuit)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(33, 114);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(137, 40);
			this.label3.TabIndex = 16;
			this.label3.Text = "拍摄限定张数";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(33, 165);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 15);
			this.label1.TabIndex = 15;
			this.label1.Text = "拍摄间隔时间";
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			this.label2.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(131, 22);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(135, 79);
			this.label2.TabIndex = 14;
			this.label2.Text = "3";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSetAllPic
			// 
			this.txtSetAllPic.Location = new System.Drawing.Point(181, 118);
			this.txtSetAllPic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtSetAllPic.Name = "txtSetAllPic";
			this.txtSetAllPic.Size = new System.Drawing.Size(63, 25);
			this.txtSetAllPic.TabIndex = 18;
			this.txtSetAllPic.Text = "20";
			// 
			// txtSetTime
			// 
			this.txtSetTime.Location = new System.Drawing.Point(181, 161);
			this.txtSetTime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtSetTime.Name = "txtSetTime";
			this.txtSetTime.Size = new System.Drawing.Size(63, 25);
			this.txtSetTime.TabIndex = 19;
			this.txtSetTime.Text = "3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(256, 165);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 15);
			this.label4.TabIndex = 20;
			this.label4.Text = "s";
			// 
			// btContinueSnapStart
			// 
			this.btContinueSnapStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btContinueSnapStart.BackgroundImage")));
			this.btContinueSnapStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btContinueSnapStart.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btContinueSnapStart.ImageDefault")));
			this.btContinueSnapStart.ImageDown = ((System.Drawing.Image)(resources.GetObject("btContinueSnapStart.ImageDown")));
			this.btContinueSnapStart.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btContinueSnapStart.ImageDsiable")));
			this.btContinueSnapStart.ImageOver = ((System.Drawing.Image)(resources.GetObject("btContinueSnapStart.ImageOver")));
			this.btContinueSnapStart.Location = new System.Drawing.Point(19, 219);
			this.btContinueSnapStart.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btContinueSnapStart.Name = "btContinueSnapStart";
			this.btContinueSnapStart.Size = new System.Drawing.Size(72, 34);
			this.btContinueSnapStart.TabIndex = 60;
			this.btContinueSnapStart.TabStop = false;
			this.btContinueSnapStart.ToolTipText = "开始";
			// 
			// btContinueSnapPause
			// 
			this.btContinueSnapPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btContinueSnapPause.BackgroundImage")));
			this.btContinueSnapPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btContinueSnapPause.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btContinueSnapPause.ImageDefault")));
			this.btContinueSnapPause.ImageDown = ((System.Drawing.Image)(resources.GetObject("btContinueSnapPause.ImageDown")));
			this.btContinueSnapPause.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btContinueSnapPause.ImageDsiable")));
			this.btContinueSnapPause.ImageOver = ((System.Drawing.Image)(resources.GetObject("btContinueSnapPause.ImageOver")));
			this.btContinueSnapPause.Location = new System.Drawing.Point(99, 219);
			this.btContinueSnapPause.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btContinueSnapPause.Name = "btContinueSnapPause";
			this.btContinueSnapPause.Size = new System.Drawing.Size(72, 34);
			this.btContinueSnapPause.TabIndex = 61;
			this.btContinueSnapPause.TabStop = false;
			this.btContinueSnapPause.ToolTipText = "暂停";
			this.btContinueSnapPause.Visible = false;
			// 
			// btContinueSnapCon
			// 
			this.btContinueSnapCon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btContinueSnapCon.BackgroundImage")));
			this.btContinueSnapCon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btContinueSnapCon.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btContinueSnapCon.ImageDefault")));
			this.btContinueSnapCon.ImageDown = ((System.Drawing.Image)(resources.GetObject("btContinueSnapCon.ImageDown")));
			this.btContinueSnapCon.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btContinueSnapCon.ImageDsiable")));
			this.btContinueSnapCon.ImageOver = ((System.Drawing.Image)(resources.GetObject("btContinueSnapCon.ImageOver")));
			this.btContinueSnapCon.Location = new System.Drawing.Point(179, 219);
			this.btContinueSnapCon.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btContinueSnapCon.Name = "btContinueSnapCon";
			this.btContinueSnapCon.Size = new System.Drawing.Size(72, 34);
			this.btContinueSnapCon.TabIndex = 62;
			this.btContinueSnapCon.TabStop = false;
			this.btContinueSnapCon.ToolTipText = "停止";
			this.btContinueSnapCon.Visible = false;
			// 
			// btContinueSnapQuit
			// 
			this.btContinueSnapQuit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btContinueSnapQuit.BackgroundImage")));
			this.btContinueSnapQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btContinueSnapQuit.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btContinueSnapQuit.ImageDefault")));
			this.btContinueSnapQuit.ImageDown = ((System.Drawing.Image)(resources.GetObject("btContinueSnapQuit.ImageDown")));
			this.btContinueSnapQuit.ImageDsiable = ((System.Drawing.Image)(resources.GetObject("btContinueSnapQuit.ImageDsiable")));
			this.btContinueSnapQuit.ImageOver = ((System.Drawing.Image)(resources.GetObject("btContinueSnapQuit.ImageOver")));
			this.btContinueSnapQuit.Location = new System.Drawing.Point(259, 219);
			this.btContinueSnapQuit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btContinueSnapQuit.Name = "btContinueSnapQuit";
			this.btContinueSnapQuit.Size = new System.Drawing.Size(72, 34);
			this.btContinueSnapQuit.TabIndex = 63;
			this.btContinueSnapQuit.TabStop = false;
			this.btContinueSnapQuit.ToolTipText = "退出";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(36, 41);
			this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label5.Name = "label5";
			this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label5.Size = new System.Drawing.Size(124, 52);
			this.label5.TabIndex = 64;
			this.label5.Text = "倒计时";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ContinueSnapForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1134, 557);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btContinueSnapQuit);
			this.Controls.Add(this.btContinueSnapCon);
			this.Controls.Add(this.btContinueSnapPause);
			this.Controls.Add(this.btContinueSnapStart);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtSetTime);
			this.Controls.Add(this.txtSetAllPic);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "ContinueSnapForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ContinueSnapForm";
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapPause)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapCon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btContinueSnapQuit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
