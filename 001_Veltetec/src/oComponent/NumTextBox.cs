/*
 * Integer-only text box that keeps its value within Min..Max (default 0..100). OnKeyPress filters
 * keystrokes, OnTextChanged caps values while typing, and LimitText enforces both bounds. Pressing
 * Enter or losing focus commits the value. A commit that changes the text from the last committed
 * value in tempText raises TextValueChaned through the delegate c.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Veltetec.oComponent
{
    public class NumTextBox : TextBox
    {
        private int min;
        private EventHandler c;
        private int max = 100;
        private string tempText = "";
        public NumTextBox()
        {
            // Turns off clipboard shortcuts and the context menu, so pasted text cannot get past
            // the OnKeyPress filter.
            this.ShortcutsEnabled = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            
            if (string.IsNullOrEmpty(Text))
            {
                // Assigning Text here re-enters OnTextChanged; the second pass parses Min and
                // stops.
                Text = Min.ToString();
            }
            // A lone minus is left as an unfinished negative entry instead of failing to parse.
            if (Text == "-")
            {
                return;
            }
            int num;
            try
            {
                num = Convert.ToInt32(Text);
                // With Min of zero or more, only Max is applied while typing, so a partial entry
                // below Min survives until commit; with Max 100, "150" becomes "100".
                if (min < 0)
                {
                    num = Math.Max(min, Math.Min(max, num));
                }
                else
                {
                    num = Math.Min(max, num);
                }
                if (num.ToString() != Text)
                {
                    // Selecting everything lets the next keystroke replace the corrected value.
                    Text = num.ToString();
                    SelectAll();
                }

                this.TextAlign = HorizontalAlignment.Right;
            }
            catch(Exception ) { }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            LimitText();
            // tempText starts empty, so the first commit of any text raises the event.
            if (tempText != Text)
            {
                tempText = Text;
                if (c != null)
                {
                    // Handlers receive null EventArgs.
                    c(this,null);
                }
                
            }

        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyChar == '\r')
            {
                LimitText();
                if (tempText != Text)
                {
                    tempText = Text;
                    if (c != null)
                    {
                        c(this, null);
                    }
                }
                return;
            }
            // Backspace passes through unfiltered.
            if (e.KeyChar == 8)
            {
                return;
            }
            // A minus is accepted only at the start: into empty text, or over a selection that
            // begins at index 0. With text "3" and nothing selected, it is blocked.
            if (min < 0 && e.KeyChar == '-')
            {
                if (SelectedText == "")
                {
                    if (Text.Length > 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (SelectionStart > 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Accepts only '0' to '9' (48 to 57).
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            } 
        }
        private void LimitText()
        {
            try
            {
                // Unparsable or overflowing text throws and falls back to Min; with Min -5, a
                // committed "-" becomes "-5" and "-20" becomes "-5".
                int num = Convert.ToInt32(base.Text);
                num = Math.Max(min, Math.Min(this.max, num));
                if (num.ToString() != Text)
                {
                    Text = num.ToString();
                    SelectAll();
                }
                
            }
            catch(Exception )
            {
                Text = min.ToString();
                SelectAll();
            }
        }
        #region 속성 Handling
        /// <summary>
        /// 설정 or 取值 文本最小值
        /// </summary>

        [Category("Custom"),Description("设置或获取文本最小数值")]
        public int Min
        {
            get { return min; }
            set { min = value; }
        }
        /// <summary>
        /// 설정 or 取值 文本최대값
        /// </summary>
        [Description("设置或获取文本最大值")]
        [Category("Custom")]
        public int Max
        {
            get { return max; }
            set { max= value; }
        }  
        #endregion

        #region 事件Handling
        /// <summary>
        /// 控件显示值改变后발생
        /// </summary>
        [Description("控件显示值改变后发生"), Category("Custom")]
        public event EventHandler TextValueChaned
        {
            add { c += value; }
            remove { c -= value; }
        }
        #endregion

     
    }
}
