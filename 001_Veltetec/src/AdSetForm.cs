/*
 * Builds a modal prompt with up to three buttons at run time, and gives the settings form a
 * constructor that creates its designer controls and then loads localized control text and the
 * window title from language files under the application's Lang folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Veltetec.oComponent2;

namespace Veltetec
{
	public class MsgBox//对话框
	{
		public MsgBox()
		{
		}
		/// <summary>
		/// Returns 1, 2 or 3 for the clicked button, or 0 if the dialog closes any other way;
		/// passing null for a button's text hides that button.
		/// </summary>
		public static int Show(string bt1Text,string bt2Text,string bt3Text,string text,Font ft)
		{
			Size msgSz=new Size(360,160);//对话框尺寸
			// With the 360x160 client size this gives 110x30 buttons, and btPos works out to (125,
			// 125), centred above a 5-pixel bottom margin.
			Size btSz = new Size(msgSz.Width / 3 - 10, 30);//按钮尺寸
			Point btPos = new Point(msgSz.Width / 2 - btSz.Width / 2, msgSz.Height - btSz.Height - 5);//第一个按钮位置
			Size labSz=new Size(msgSz.Width,msgSz.Height-btSz.Height-5-2);//提示标签尺寸
			int result = 0;
			Form msgForm = new Form();
			Label lab = new Label();
			Button bt1 = new Button();
			Button bt2 = new Button();
			Button bt3 = new Button();
			msgForm.SuspendLayout ();
			msgForm.FormBorderStyle = FormBorderStyle.FixedDialog;//对话框样式：固定不可变，无控制按钮
			msgForm.Font = ft;//对话框字体
			msgForm.ClientSize = msgSz;//对话框尺寸
			msgForm.AutoSize = false;
			msgForm.MinimizeBox = msgForm.MaximizeBox = false;
			msgForm.StartPosition = FormStartPosition.CenterParent;
			//这里简单地用控件的Click事件来设置返回值
			bt1.Click +=new EventHandler(delegate(object s, EventArgs e){result = 1; msgForm.Close();});
			bt2.Click +=new EventHandler(delegate(object s, EventArgs e){result = 2; msgForm.Close();});
			bt3.Click +=new EventHandler(delegate(object s, EventArgs e){result = 3; msgForm.Close();});
			lab.AutoSize = false;//标签与对话框同大小
			lab.Size = labSz;
			lab.Text = text;//标签显示提示文本
			lab.TextAlign = ContentAlignment.MiddleCenter;
			bt1.Visible = (bt1Text != null);
			bt2.Visible = (bt2Text != null);
			bt3.Visible = (bt3Text != null);
			bt1.Text = bt1Text;//设置按钮文字
			bt2.Text = bt2Text;
			bt3.Text = bt3Text;
			// When only the third button shows, it sits at x=125; when the last two show, they sit
			// at 60 and 190; otherwise the buttons use the slots 10, 125 and 240.
			if (!bt1.Visible && !bt2.Visible)//设置按钮位置
			{
				bt3.Size = btSz;
				bt3.Location = new Point(125, btPos.Y);
			}
			else if (!bt1.Visible)
			{
				bt2.Size = bt3.Size = btSz;
				bt2.Location = new Point(60, btPos.Y);
				bt3.Location = new Point(190, btPos.Y);
			}
			else
			{
				bt1.Size = bt2.Size = bt3.Size = btSz;
				bt2.Location = new Point(msgSz.Width/2-btSz.Width/2, btPos.Y);
				bt1.Location =new Point(10, btPos.Y);
				bt3.Location = new Point(240, btPos.Y);
			}
			//提示标签先添加，以防止覆盖按钮
			msgForm.Controls .Add (lab);//向窗体上添加标签控件
			msgForm.Controls .Add (bt1);//以下类似
			msgForm.Controls .Add (bt2);
			msgForm.Controls .Add (bt3);
			msgForm.ResumeLayout (false);
			// Blocks until a button handler closes the form or the user closes the window, so
			// result holds its final value when returned.
			msgForm.ShowDialog ();//显示对话框
			return result;
		}
		~MsgBox()
		{
		}
	}

	public partial class AdSetForm
	{
		public AdSetForm()
		{
			InitializeComponent();
			// Translation runs after InitializeComponent because it needs the form's controls to
			// exist already.
			oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), MainForm.sw.LangFileName, this, MainForm.sw.CurFont);
			this.Text = oLang.oReadLangFromIni("AdSetForm", "Text_AdSetForm");
		}
	}
}
