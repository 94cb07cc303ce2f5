/*
 * Localises Windows Forms UI text through INI files that are read and written with the kernel32
 * private-profile functions. oInitUILang picks the language file, stores it in the static
 * LangFilePath, and walks the form's fields by reflection, replacing each recognised control's
 * text or tooltip with the value stored under a section named after the form. uiWriteLangToIni
 * does the reverse and dumps the current texts into a file. Keys are Text_ or ToolTipText_
 * followed by the control name, and a control whose current text is empty is skipped in both
 * directions. oReadLangFromIni relies on oInitUILang having run first, while oReadStringFromIni
 * takes any file path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace Veltetec.oComponent2
{
    public class oLang
    {
        /// <summary>
        /// Set only by oInitUILang. Until then it is null, File.Exists returns false for it, and
        /// oReadLangFromIni returns an empty string.
        /// </summary>
        static string LangFilePath;

        /// <summary>
        /// Declared with CharSet.Unicode, so the strings are marshalled as UTF-16, matching the
        /// wide API used for reading.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// The wide variant returns the number of characters copied into retVal, not counting the
        /// terminating null.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileStringW(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读取字符串
        /// </summary>
        /// <param name="section">块</param>
        /// <param name="key">键</param>
        /// <param name="def">缺省值</param>
        /// <param name="size">文本内容长度</param>
        /// <param name="filePath">INI 文件路径</param>
        /// <returns></returns>
        private static String GetPrivateProfileString(string section, string key, string def, int size, string filePath)
        {
            //composing SB string
            StringBuilder sb = new StringBuilder(512);
            // The builder is created with capacity 512, and every caller in this class passes 512
            // as size.
            int result = GetPrivateProfileStringW(section, key, def, sb, size, filePath);
            // The copied text is re-encoded to UTF-16 and the first result*2 bytes are decoded,
            // which keeps the first result characters. For a stored value OK, result is 2, 4 bytes
            // are taken and OK is returned. A missing key copies the empty default, so result is 0
            // and an empty string comes back.
            byte[] buffer = Encoding.Unicode.GetBytes(sb.ToString());
            string destString = " ";
            destString = Encoding.Unicode.GetString(buffer, 0, result * 2);
            sb.Remove(0, sb.Length);
            return destString;
        }

        #region 读
        /// <summary>
        /// uiReadLangFromIni
        /// </summary>
        private static void uiReadLangFromIni(object obj, string strSection, string strFilePath, Font font)
        {
            // Passed down as null; each helper builds its own key from the control name.
            string strKey = null;
            // Reads public and non-public instance fields, which takes in the private fields the
            // Windows Forms designer generates for a form's controls.
            System.Reflection.FieldInfo[] fi = obj.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            for (int i = 0; i < fi.Length; i++)
            {
                // Matching uses the short name of the field's declared type. A field declared as a
                // subclass with any other name falls to default and is left untouched.
                switch (fi[i].FieldType.Name)
                {
                    case "Label":
                    case "Button":
                    case "ComboBox":
                    case "GroupBox":
                    case "RadioButton":
                    case "TabPage":
                    case "CheckBox":
                    case "TabControl":
                    case "Panel":
                        // The text is replaced first. Then the font, if one was given, is applied
                        // whether or not a translation was found.
                        Control _ctl = (Control)fi[i].GetValue((object)obj);
                        uiReadCtlLangFromIni(strSection, strKey, _ctl, strFilePath);
                        if (font != null)
                        {
                            _ctl.Font = font;
                        }
                        break;
                    case "oButton":
                        oButton _obutton = (oButton)fi[i].GetValue((object)obj);
                        uiReadoBtLangFromIni(strSection, strKey, _obutton, strFilePath);
                        if (font != null)
                        {
                            _obutton.Font = font;
                            // The tooltip gets only the family name, which it draws at 9 points
                            // whatever font.Size is.
                            _obutton.ToolTipFontText = font.FontFamily.Name;
                        }
                        break;
                    case "oCheckButton":
                        oCheckButton _ocbutton = (oCheckButton)fi[i].GetValue((object)obj);
                        // oCheckButton is handled like oButton: only its tooltip text is looked
                        // up, not its Text.
                        uiReadotBtLangFromIni(strSection, strKey, _ocbutton, strFilePath);
                        if (font != null)
                        {
                            _ocbutton.Font = font;
                            _ocbutton.ToolTipFontText = font.FontFamily.Name;
                        }
                        break;
                    case "ToolStripMenuItem":
                        ToolStripMenuItem _tms = (ToolStripMenuItem)fi[i].GetValue((object)obj);
                        // Menu items get both Text and ToolTipText looked up, and the split button
                        // below is treated the same way.
                        uiReadTsmMenuLangFromIni(strSection, strKey, _tms, strFilePath);
                        if (font != null)
                        {
                            _tms.Font = font;
                        }
                        break;
                    case "ToolStripSplitButton":
                        ToolStripSplitButton _tsb = (ToolStripSplitButton)fi[i].GetValue((object)obj);
                        uiReadTsButtonLangFromIni(strSection, strKey, _tsb, strFilePath);
                        if (font != null)
                        {
                            _tsb.Font = font;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// uiReadCtlLangFromIni
        /// </summary>
        private static void uiReadCtlLangFromIni(string strSection, string strKey, System.Windows.Forms.Control ctl, string strFilePath)
        {
            // Only controls that already show text are looked up, so a control left blank in the
            // designer never receives a translation. For a Label named lblTitle on a form named
            // MainForm, the lookup uses section MainForm and key Text_lblTitle.
            if (string.IsNullOrEmpty(ctl.Text) == false)
            {
                // The s format specifier has no effect on a string argument, so the key is the
                // prefix followed by the plain name.
                strKey = string.Format("Text_{0:s}", ctl.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                // An empty or missing INI value keeps the current text, so a partial translation
                // file leaves the untranslated controls unchanged.
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    ctl.Text = strVal;
                }
            }
        }
        /// <summary>
        /// uiReadoBtLangFromIni
        /// </summary>
        private static void uiReadoBtLangFromIni(string strSection, string strKey, oButton obt, string strFilePath)
        {
            if (string.IsNullOrEmpty(obt.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", obt.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    // Going through the property re-registers the text with the button's tooltip,
                    // so Popup measures the new text.
                    obt.ToolTipText = strVal;
                }
            }
        }
        private static void uiReadotBtLangFromIni(string strSection, string strKey, oCheckButton otbt, string strFilePath)
        {
            if (string.IsNullOrEmpty(otbt.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", otbt.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    otbt.ToolTipText = strVal;
                }
            }
        }

        private static void uiReadTsmMenuLangFromIni(string strSection, string strKey, ToolStripMenuItem tsm, string strFilePath)
        {
            if (string.IsNullOrEmpty(tsm.Text) == false)
            {
                strKey = string.Format("Text_{0:s}", tsm.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    tsm.Text = strVal;
                }
            }
            // The tooltip is checked separately, so an item can have its text, its tooltip, both
            // or neither translated.
            if (string.IsNullOrEmpty(tsm.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", tsm.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    tsm.ToolTipText = strVal;
                }
            }
        }

        private static void uiReadTsButtonLangFromIni(string strSection, string strKey, ToolStripSplitButton tsb, string strFilePath)
        {
            if (string.IsNullOrEmpty(tsb.Text) == false)
            {
                strKey = string.Format("Text_{0:s}", tsb.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    tsb.Text = strVal;
                }
            }
            if (string.IsNullOrEmpty(tsb.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", tsb.Name);
                string strVal = "";
                strVal = GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (string.IsNullOrEmpty(strVal) == false)
                {
                    tsb.ToolTipText = strVal;
                }
            }
        }
        #endregion

        #region 写
        /// <summary>
        /// uiWriteLangToIni
        /// </summary>
        public static void uiWriteLangToIni(object obj, string strSection, string strFilePath)
        {
            // Both start as null and are only passed through; each helper fills in its own copies.
            string strKey = null;
            string strVal = null;
            StringBuilder sb = new StringBuilder(100);
            // Only non-public instance fields are written, while the read side also includes
            // public ones; for designer-generated private fields both sides see the same controls.
            System.Reflection.FieldInfo[] fi = obj.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

            for (int i = 0; i < fi.Length; i++)
            {
                // Fewer types are written than read: ComboBox, TabPage, TabControl, Panel,
                // oCheckButton and ToolStripSplitButton are not exported, so their keys must be
                // added to the file by hand.
                switch (fi[i].FieldType.Name)
                {
                    case "Button":
                    case "GroupBox":
                    case "RadioButton":
                    case "Label":
                    case "CheckBox":
                        uiWriteCtlLangToIni(strSection, strKey, strVal, (Control)fi[i].GetValue((object)obj), strFilePath);
                        break;
                    case "oButton":
                        uiWriteoBtLangToIni(strSection, strKey, strVal, (oButton)fi[i].GetValue((object)obj), strFilePath);
                        break;
                    case "ToolStripMenuItem":
                        uiWriteTsmMenuLangToIni(strSection, strKey, strVal, (ToolStripMenuItem)fi[i].GetValue((object)obj), strFilePath);
                        break;
                    default:
                        break;
                }
            }
        }

        private static void uiWriteCtlLangToIni(string strSection, string strKey, string strVal, System.Windows.Forms.Control ctl, string strFilePath)
        {
            if (string.IsNullOrEmpty(ctl.Text) == false)
            {
                strKey = string.Format("Text_{0:s}", ctl.Name);
                strVal = ctl.Text;
                // WritePrivateProfileString creates the file, section and key as needed and
                // replaces an existing value, so a repeated export still leaves one entry per key.
                WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }
        /// <summary>
        /// uiWriteoBtLangToIni
        /// </summary>
        private static void uiWriteoBtLangToIni(string strSection, string strKey, string strVal, oButton obt, string strFilePath)
        {
            // No Text is exported for oButton; only a non-empty tooltip is written.
            if (string.IsNullOrEmpty(obt.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", obt.Name);
                strVal = obt.ToolTipText;
                WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }
        /// <summary>
        /// uiWriteTsmMenuLangToIni
        /// </summary>
        private static void uiWriteTsmMenuLangToIni(string strSection, string strKey, string strVal, ToolStripMenuItem tsm, string strFilePath)
        {
            if (string.IsNullOrEmpty(tsm.Text) == false)
            {
                strKey = string.Format("Text_{0:s}", tsm.Name);
                strVal = tsm.Text;
                WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
            if (string.IsNullOrEmpty(tsm.ToolTipText) == false)
            {
                strKey = string.Format("ToolTipText_{0:s}", tsm.Name);
                strVal = tsm.ToolTipText;
                WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }
        #endregion

        #region OInit
        /// <summary>
        /// A null strFileName selects a file named after the current culture's LCID, written as
        /// four lowercase hex digits: LCID 2052 gives 0x0804.ini. Any other name is used as given,
        /// combined with strFileDir.
        /// </summary>
        public static string oInitUILang(string strFileDir, string strFileName, Form mainFrom, Font font)
        {
            if (strFileName == null)
            {
                LangFilePath = Path.Combine(strFileDir, string.Format("0x{0:x4}.ini", CultureInfo.CurrentCulture.LCID));
            }
            else
            {
                LangFilePath = Path.Combine(strFileDir, strFileName);
            }
            if (File.Exists(LangFilePath) == false)
            {
                // The fixed fallback is used without checking that it exists. Reading from an
                // absent file returns the empty default, so every control keeps its designer text.
                LangFilePath = Path.Combine(strFileDir, "0x0409.ini");
            }
            // The form's Name is the section, so each form's keys sit under their own heading.
            uiReadLangFromIni(mainFrom, mainFrom.Name, LangFilePath, font);
            // Only the file name is returned, such as 0x0804.ini, without the directory.
            return Path.GetFileName(LangFilePath);
        }
        #endregion

        #region OReadLang
        public static string oReadLangFromIni(string Section, string Key)
        {
            string strConfigValue = "";
            // An empty string comes back both when the file is missing and when the key is absent,
            // so callers cannot tell the two cases apart.
            if (File.Exists(LangFilePath))
            {
                strConfigValue = GetPrivateProfileString(Section, Key, "", 512, LangFilePath);
            }
            return strConfigValue;
        }
        #endregion

        #region OReadStringIni
        /// <summary>
        /// Same lookup as oReadLangFromIni, but against an explicit path and independent of
        /// LangFilePath.
        /// </summary>
        public static string oReadStringFromIni(string Section, string Key, string FilePath)
        {
            string strConfigValue = "";
            if (File.Exists(FilePath))
            {
                strConfigValue = GetPrivateProfileString(Section, Key, "", 512, FilePath);
            }
            return strConfigValue;
        }
        #endregion
    }
}
