/*
 * Event handlers for the main form that drive the AxKoDraw drawing windows held in wnds.KoWindows.
 * Toggle buttons switch every window between insert, erase and select modes, and set the entity or
 * eraser type to use. Pen controls send color, transparency, line width and line type to every
 * window in two rounds: first under an argument pair chosen from the shared field param, then into
 * five per-style slots. One-shot buttons insert media, run tools or apply image effects on the
 * window at wnds.SelectedWindowIndex, and usually end by putting it back in select mode. Many
 * one-shot handlers call FindControl(tabpDoc) before acting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxKoDrawLib;
using Veltetec.oComponent2;


namespace Veltetec
{
	
	public partial class MainForm : Form
	{
		#region 事件方法
		/// <summary>
		/// While the button is selected, every window enters insert mode for texture markers, with
		/// value 1 sent for argSetCurTexture. Deselecting it puts every window back in select mode.
		/// Most toggle buttons below follow this two-branch pattern and apply it to all windows, so
		/// every window carries the same tool, not just the selected one.
		/// </summary>
		private void btTexturePen_Click(object sender, System.EventArgs e)
		{
			if (btTexturePen.Selected == true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edTextureMarker);
					Wnd.KoSetParam((int)EDrawArgument.argSetCurTexture, 0, 1);
				}
			}
			else if (btTexturePen.Selected == false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Same toggle pattern as the texture pen, but the entity is a shape fill and
		/// argSetCurStyle is set to 1. The color handlers send that same 0/1 style pair before
		/// writing a color.
		/// </summary>
		private void btFill_Click(object sender, System.EventArgs e) 
		{
			if (btFill.Selected == true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edShapeFill);
					Wnd.KoSetParam((int)EDrawArgument.argSetCurStyle, 0, 1);
				}
			}
			else if (btFill.Selected == false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		private void btStrokeOut_Click(object sender, System.EventArgs e)
		{
			if(btStrokeOut.Selected==true)
			{

			}
			else if(btStrokeOut.Selected==false)
			{
				// Deselecting the button returns every window to select mode.
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Moves the current entity one layer up in every window, not only the selected one, then
		/// leaves every window in select mode.
		/// </summary>
		private void btUpLayer_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoEntityOperate((int)EDrawOperate.edoNavigateUpLayer, 0);
				Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			}

		}

		/// <summary>
		/// Mirror of btUpLayer_Click, using edoNavigateDownLayer.
		/// </summary>
		private void btDownLayer_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoEntityOperate((int)EDrawOperate.edoNavigateDownLayer, 0);
				Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			}

		}

		/// <summary>
		/// Converts a .NET Color to a 24-bit value with the red and blue bytes swapped relative to
		/// Color.ToArgb. This is the Win32 COLORREF layout 0x00BBGGRR, which every color KoSetParam
		/// call in this file receives. Alpha is dropped; transparency travels separately through
		/// the argSetAlpha path of tbTParent_Scroll.
		/// </summary>
		private uint GetCustomColor(System.Drawing.Color color)
		{
			int c;

			c = color.ToArgb();

			// ToArgb packs the color as 0xAARRGGBB, so R here takes the low (blue) byte and B
			// takes the red byte; the shifts below then swap them. Example: Color.FromArgb(255,
			// 0x12, 0x34, 0x56) gives ToArgb 0xFF123456, so R=0x56, G=0x34, B=0x12 and the result
			// is 0x563412.
			int R = c & 0xff;
			int G = (c >> 8) & 0xff;
			int B = (c >> 16) & 0xff;
			// The result never exceeds 0xFFFFFF, so Convert.ToUInt32 cannot overflow, and the
			// callers' (int) casts stay positive.
			return Convert.ToUInt32((R << 16) | (G << 8) | B);
		}

		/// <summary>
		/// Sends the chosen dialog color to every window in three rounds. First it goes under the
		/// argument pair derived from param. Then argSetCurStyle is set to 1 and the color is
		/// written as the foreground color. Last, it goes into the five style color slots with
		/// index 1. Cancelling the dialog changes nothing.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
			if (this.colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// The pair sent depends on the shared field param. When param is argSetForeColor
				// the call is (argSetForeColor, argSetBackColor, color). For any other value, say
				// argSetBackColor, it becomes (argSetBackColor, argSetForeColor, color). The
				// width, transparency and line-type handlers use the same swap with their own
				// argument.
				EDrawArgument vArg = param;
				EDrawArgument vbArg = EDrawArgument.argSetForeColor;
				if (param == EDrawArgument.argSetForeColor)
				{
					vArg = EDrawArgument.argSetForeColor;
					vbArg = EDrawArgument.argSetBackColor;
				}

				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetParam((int)vArg, (int)vbArg, (int)GetCustomColor(colorDialog1.Color));
				}

				// The color is converted once into a local for this round; the first and third
				// rounds call GetCustomColor again each time, which yields the same number.
				int color = (int)GetCustomColor(colorDialog1.Color);
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetParam((int)EDrawArgument.argSetCurStyle, 0, 1);
					Wnd.KoSetParam((int)EDrawArgument.argSetForeColor, 0, color);
				}

				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					// The middle argument is 1 here for colors. The other pen handlers call the
					// same five style arguments with 2 for transparency (tbTParent_Scroll), 3 for
					// line width (tbLWidth_Scroll) and 4 for line type (OnrdLineFontChanged).
					Wnd.KoSetParam((int)EDrawArgument.argSetStyleLineColor ,1, (int)GetCustomColor(colorDialog1.Color));
					Wnd.KoSetParam((int)EDrawArgument.argSetStyleForeColor ,1, (int)GetCustomColor(colorDialog1.Color));
					Wnd.KoSetParam((int)EDrawArgument.argSetStyleSurrColor ,1, (int)GetCustomColor(colorDialog1.Color));
					Wnd.KoSetParam((int)EDrawArgument.argSetStyleShdwColor ,1, (int)GetCustomColor(colorDialog1.Color));
					Wnd.KoSetParam((int)EDrawArgument.argSetStyleFontColor ,1, (int)GetCustomColor(colorDialog1.Color));
				}
			}
		}

		/// <summary>
		/// Sends the track bar value as the line width to every window and echoes it in txtLWidth.
		/// The value goes first under the param-dependent pair, then into the five style slots with
		/// index 3. It is passed as the track bar reports it, so its range is set by the control's
		/// Minimum and Maximum. This runs on every Scroll event, so a drag issues a full set of
		/// calls to each window for every step.
		/// </summary>
		private void tbLWidth_Scroll(object sender, System.EventArgs e)
		{
			EDrawArgument vArg = param;
			EDrawArgument vbArg = EDrawArgument.argSetLineWidth;
			// If param is argSetForeColor, the pair becomes (argSetLineWidth, argSetBackColor).
			// Otherwise param goes first and argSetLineWidth second.
			if (param == EDrawArgument.argSetForeColor)
			{
				vArg = EDrawArgument.argSetLineWidth;
				vbArg = EDrawArgument.argSetBackColor;
			}
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)vArg, (int)vbArg, this.tbLWidth.Value);
			}
			this.txtLWidth.Text = this.tbLWidth.Value.ToString();

			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleLineColor ,3, this.tbLWidth.Value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleForeColor ,3, this.tbLWidth.Value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleSurrColor ,3, this.tbLWidth.Value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleShdwColor ,3, this.tbLWidth.Value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleFontColor ,3, this.tbLWidth.Value);
			}
		}

		/// <summary>
		/// Transparency counterpart of tbLWidth_Scroll: the tbTParent value goes out under
		/// argSetAlpha (or param), then into the style slots with index 2, and txtTParent shows the
		/// number.
		/// </summary>
		private void tbTParent_Scroll(object sender, System.EventArgs e)
		{
			EDrawArgument vArg = param;
			EDrawArgument vbArg = EDrawArgument.argSetAlpha;
			if (param == EDrawArgument.argSetForeColor)
			{
				vArg = EDrawArgument.argSetAlpha;
				vbArg = EDrawArgument.argSetBackColor;
			}
			// The value is read once so that every window, every style slot and the text box
			// receive the same number, even if the slider moves meanwhile.
			int value = tbTParent.Value;
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)vArg, (int)vbArg, value);
			}
			txtTParent.Text = value.ToString();
				
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleLineColor ,2, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleForeColor ,2, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleSurrColor ,2, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleShdwColor ,2, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleFontColor ,2, value);
			}
		}

		/// <summary>
		/// Maps the line-type radio button that raised the event to a code from 0 to 4. The code is
		/// sent like the other pen settings, ending with style index 4 in every window.
		/// </summary>
		private void  OnrdLineFontChanged(object sender, System.EventArgs e)
		{
			int value = 0;
			EDrawArgument vArg = param;
			EDrawArgument vbArg = EDrawArgument.argSetLineType;
			if (param == EDrawArgument.argSetForeColor)
			{
				vArg = EDrawArgument.argSetLineType;
				vbArg = EDrawArgument.argSetBackColor;
			}
			// The sender must be a RadioButton. The mapping goes by control Name, so any name
			// outside the five cases leaves value at 0, the same code rbLineFontz sends.
			RadioButton rb = sender as RadioButton;

			// The codes do not follow button order: rbLineFontz=0, rbLineFontdz=1, rbLineFontx=2,
			// rbLineFontdx=3, rbLineFontdsdz=4.
			switch (rb.Name)
			{
				case "rbLineFontz":
					value = 0;
					break;
				case "rbLineFontx":
					value = 2;
					break;
				case "rbLineFontdz":
					value = 1;
					break;
				case "rbLineFontdx":
					value = 3;
					break;
				case "rbLineFontdsdz":
					value = 4;
					break;
			}


			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)vArg, (int)vbArg, value);
			}
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleLineColor ,4, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleForeColor ,4, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleSurrColor ,4, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleShdwColor ,4, value);
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleFontColor ,4, value);
			}
		}

		/// <summary>
		/// Runs the same three-round color broadcast as btnColor_Click, fed by the color carried in
		/// the event arguments instead of a dialog. Edits to one handler's sequence have to be
		/// matched in the other for both paths to behave alike.
		/// </summary>
		private void cbSet_ColorChanged(object sender, ColorChangedEventArgs e)
		{
			EDrawArgument vArg = param;
			EDrawArgument vbArg = EDrawArgument.argSetForeColor;
			if (param == EDrawArgument.argSetForeColor)
			{
				vArg = EDrawArgument.argSetForeColor;
				vbArg = EDrawArgument.argSetBackColor;
			}

			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)vArg, (int)vbArg, (int)GetCustomColor(e.Color));
			}

			int color = (int)GetCustomColor(e.Color);
			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)EDrawArgument.argSetCurStyle, 0, 1);
				Wnd.KoSetParam((int)EDrawArgument.argSetForeColor, 0, color);
			}

			foreach (AxKoDraw Wnd in wnds.KoWindows)
			{
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleLineColor ,1, (int)GetCustomColor(e.Color));
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleForeColor ,1, (int)GetCustomColor(e.Color));
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleSurrColor ,1, (int)GetCustomColor(e.Color));
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleShdwColor ,1, (int)GetCustomColor(e.Color));
				Wnd.KoSetParam((int)EDrawArgument.argSetStyleFontColor ,1, (int)GetCustomColor(e.Color));
			}
		}

		/// <summary>
		/// Inserts a chart into the selected window only, passing an empty path string, then
		/// returns that window to select mode.
		/// </summary>
		private void btInsertChart_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoInsert((int)eInsertType.eInsertChart, "");
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Reuses the form's shared openFileDialog1, so the filter and file name are reset first;
		/// otherwise the previous insert's type and choice would carry over. Only the selected
		/// window receives the file. Cancelling skips the insert but still returns that window to
		/// select mode. The video, audio and image handlers follow the same steps.
		/// </summary>
		private void btInsertFlash_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);

			eInsertType InsertType = eInsertType.eInsertFlash;
			string filter = "Flash File(*.swf)|*.swf";
			openFileDialog1.Filter = filter;
			openFileDialog1.FileName = "";

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoInsert((int)InsertType, openFileDialog1.FileName);
			}
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btInsertVideo_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);

			eInsertType InsertType = eInsertType.eInsertVideo;
			// The pattern after the bar lists four extensions separated by semicolons, so all of
			// them appear under one filter entry.
			string filter = "Video File(*.wmv,*.mpeg,*.avi,*.mpg)|*.wmv;*.mpeg;*.avi;*.mpg";
			openFileDialog1.Filter = filter;
			openFileDialog1.FileName = "";

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoInsert((int)InsertType, openFileDialog1.FileName);
			}
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btInsertAudio_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			eInsertType InsertType = eInsertType.eInsertAudio;
			string filter = "Audio File(*.mp3)|*.mp3";
			openFileDialog1.Filter = filter;
			openFileDialog1.FileName = "";

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoInsert((int)InsertType, openFileDialog1.FileName);
			}
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Toggle for table insertion; unlike the pen and fill toggles, it sets no style or texture
		/// parameter.
		/// </summary>
		private void btInsertTable_Click(object sender, System.EventArgs e)
		{
			if(btInsertTable.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edTable);
				}
			}
			else if(btInsertTable.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}
 
		private void btInsertImage_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);

			eInsertType InsertType=eInsertType.eInsertImage;
			// Each extension is its own description|pattern pair, giving four filter entries. The
			// dialog shows one image type at a time, starting with *.bmp.
			string filter="*.bmp|*.bmp|*.jpg|*.jpg|*.gif|*.gif|*.png|*.png";
			openFileDialog1.Filter=filter;
			openFileDialog1.FileName="";

			if (openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoInsert((int)InsertType,openFileDialog1.FileName);
			}
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Toggle for text insertion in every window; the text font is set separately by
		/// btTextColor_Click on the selected window.
		/// </summary>
		private void btInsertText_Click(object sender, System.EventArgs e)
		{
			if(btInsertText.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edText);
				}
			}
			else if(btInsertText.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Opens the font dialog preset with the selected window's custom font (ecmFontCustom). On
		/// OK, it sends the chosen font back to that window as a LOGFONT through argSetLogFont.
		/// Other windows are not changed.
		/// </summary>
		private void btTextColor_Click(object sender, System.EventArgs e)
		{
			LOGFONT stLogFont = new LOGFONT();
			// KoGetFont writes into unmanaged memory, so a buffer the size of LOGFONT is allocated
			// and seeded with the empty structure before the call.
			IntPtr lpLogFont = Marshal.AllocHGlobal(Marshal.SizeOf(stLogFont));
			Marshal.StructureToPtr(stLogFont, lpLogFont, false);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoGetFont((int)EDrawComponent.ecmFontCustom, (int)lpLogFont);
			// This overload fills the existing object in place, which requires LOGFONT to be a
			// class with sequential or explicit layout rather than a struct. The buffer can be
			// freed right afterwards because the data has already been copied out.
			Marshal.PtrToStructure(lpLogFont, stLogFont);
			Marshal.FreeHGlobal(lpLogFont);
			Font WordFont = Font.FromLogFont(stLogFont);
			fontDialog1.Font = WordFont;
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				// The chosen font is kept in m_localFont, and its LOGFONT form overwrites the
				// structure that was read earlier.
				m_localFont = fontDialog1.Font;
				m_localFont.ToLogFont(stLogFont);
				// A fresh buffer carries the structure to KoSetParam and is released as soon as
				// that call returns, so it is valid only for the duration of the call.
				IntPtr lpp = Marshal.AllocHGlobal(Marshal.SizeOf(stLogFont));
				Marshal.StructureToPtr(stLogFont, lpp, false);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam((int)EDrawArgument.argSetLogFont,
						   0, (int)lpp);
				Marshal.FreeHGlobal(lpp);
			}
		}

		/// <summary>
		/// Tool buttons run KoUseTool on the selected window only, then set that window back to
		/// select mode. The capture tools use ECustomTool values and do nothing beforehand.
		/// </summary>
		private void btToolCapscr_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectScreenCap);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolCapwin_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectWinCap);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolCaprect_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectCustRect);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolCaparea_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectCustGraph);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Before starting the built-in magnifier, ExternExeStop is given the process name "glass".
		/// The clock, calculator and random-picker buttons do the same with their own names.
		/// </summary>
		private void btToolMagnifier_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			ExternExeStop("glass"); //需要关闭外部进程放大镜
			
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectIMWMagnifier);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolClock_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			ExternExeStop("WBClock"); //需要关闭外部进程时钟
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectIMWTimer);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Unlike the magnifier, clock, calculator and random-picker handlers, this one stops no
		/// external process first.
		/// </summary>
		private void btToolKeyboard_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectIMWKeyboard);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolCalculator_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			ExternExeStop("calc"); //需要关闭外部进程计算器
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectIMWCalculator);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		private void btToolRandom_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			ExternExeStop("dice"); //需要关闭外部进程随机数
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)ECustomTool.ectIMWRandomPicker);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Object eraser toggle: every window enters erase mode with edrObject, and deselecting
		/// returns every window to select mode.
		/// </summary>
		private void btObjectEarse_Click(object sender, System.EventArgs e)
		{
			if(btObjectEarse.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfEraseMode);
					Wnd.KoSetEarseType((int)EDrawEarse.edrObject);
				}
			}
			else if(btObjectEarse.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Unlike the other erase toggles, this one changes only the selected window, so other
		/// windows keep their current mode when it is turned on or off.
		/// </summary>
		private void btAreaEarse_Click(object sender, System.EventArgs e)
		{
			if (btAreaEarse.Selected == true)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfEraseMode);
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetEarseType((int)EDrawEarse.edrTrajectory);
			}
			else if (btAreaEarse.Selected == false)
			{
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			}
		}

		/// <summary>
		/// Free-form eraser toggle applied to all windows with edrFreedom.
		/// </summary>
		private void btFreedomEarse_Click(object sender, System.EventArgs e) 
		{
			if(btFreedomEarse.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfEraseMode);
					Wnd.KoSetEarseType((int)EDrawEarse.edrFreedom);
				}
			}
			else if(btFreedomEarse.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Circle eraser toggle applied to all windows with edrCircle.
		/// </summary>
		private void btCircleEarse_Click(object sender, System.EventArgs e)
		{
			if (btCircleEarse.Selected == true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfEraseMode);
					Wnd.KoSetEarseType((int)EDrawEarse.edrCircle);
				}
			}
			else if (btCircleEarse.Selected == false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Starts a new document in the selected window from its entry in CurFilePath, which is
		/// indexed in step with wnds.KoWindows. It then calls KoCanvasZoom(-1, 100) and sets select
		/// mode. Other windows are untouched.
		/// </summary>
		private void btAllEarse_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex],-1);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1,100);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
		}

		/// <summary>
		/// Effect handlers put the selected window in select mode before applying the effect, the
		/// reverse of the insert handlers' order. Each applies one effect with range rngAll.
		/// </summary>
		private void btEfNegative_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;

			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effNegative,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfThreshold_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			// Threshold passes 128 as its first value, where most effects here pass 0.
			int iValue1 = 128;
			int iValue2 = 0;

			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effThreshold,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfGray_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);
			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effGray,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfShadow_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effShadow,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfJitter_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;

			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effDither,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfEmboss_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effEmboss,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfAddnoise_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);
			// Noise passes 100 as its first value; the second stays 0 as in every effect handler.
			int iValue1 = 100;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effNoisy,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfErode_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;

			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effErode,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfBlur_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effBlur,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfSharpen_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effSharpen,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfRedeyeremove_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			// The effect sent by this button is effPerfolation.
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effPerfolation,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfEdge_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effEdge,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		private void btEfdilate_Click(object sender, System.EventArgs e) 
		{
			FindControl(tabpDoc);

			int iValue1 = 0;
			int iValue2 = 0;
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eImgEffect.effDilate,iValue1,iValue2,
																	(int)eImgEffectRange.rngAll);
		}

		/// <summary>
		/// Screen tools switch to select mode before KoUseTool, not after, and use eScrTool values
		/// rather than ECustomTool.
		/// </summary>
		private void btToolBlankscreen_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)eScrTool.tolBlankscreen);
			
		}
	
		private void btToolScreenemergence_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)eScrTool.tolScreenemergence);
		}


		private void btToolScreenbaffle_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)eScrTool.tolScreenbaffle);
		}

		private void btToolSpotlight_Click(object sender, System.EventArgs e)
		{
			FindControl(tabpDoc);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)eScrTool.tolSpotlight);
		}

		/// <summary>
		/// Line toggles set the entity type and the arrow type together in every window. This one
		/// sends arwNoArrow explicitly rather than keeping whatever arrow type a previous arrow
		/// button left in each window.
		/// </summary>
		private void btLine_Click(object sender, System.EventArgs e)     
		{    	
			if(btLine.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwNoArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edLine);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btLine.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// End-arrow variant of the straight line: same entity, with arwEndArrow.
		/// </summary>
		private void btLineArrow_Click(object sender, System.EventArgs e)
		{
			if(btLineArrow.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwEndArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edLine);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btLineArrow.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Double-arrow variant of the straight line, with arwDoubleArrow.
		/// </summary>
		private void btDArrowLine_Click(object sender, System.EventArgs e) 
		{
			if(btDArrowLine.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwDoubleArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edLine);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btDArrowLine.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Curve toggles use the same arrow argument with edCurve; this one sends arwNoArrow.
		/// </summary>
		private void btCurve_Click(object sender, System.EventArgs e) 
		{
			if(btCurve.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwNoArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edCurve);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btCurve.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Curve with arwEndArrow.
		/// </summary>
		private void btCurveArrow_Click(object sender, System.EventArgs e)
		{
			if(btCurveArrow.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwEndArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edCurve);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btCurveArrow.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Elbow buttons draw edPolyline entities; this one has no arrow, followed by end-arrow and
		/// double-arrow variants.
		/// </summary>
		private void btElbow_Click(object sender, System.EventArgs e)   
		{
			if(btElbow.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwNoArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edPolyline);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btElbow.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		private void btElbowArrow_Click(object sender, System.EventArgs e)
		{
			if(btElbowArrow.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwEndArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edPolyline);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btElbowArrow.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		private void btDArrowElbow_Click(object sender, System.EventArgs e) 
		{
			if(btDArrowElbow.Selected==true)
			{
				int iArrowType= (int)eArrowType.arwDoubleArrow;
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edPolyline);
					Wnd.KoSetParam((int)EDrawArgument.argLineArrowType,0,iArrowType);
				}
			}
			else if(btDArrowElbow.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// From here on, shape toggles set only insert mode and the entity type, with no arrow,
		/// style or texture argument.
		/// </summary>
		private void btRectangle_Click(object sender, System.EventArgs e)  
		{
			if(btRectangle.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edRectangle);
				}
			}
			else if(btRectangle.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Rounded rectangle toggle using edRoundRect.
		/// </summary>
		private void btRounded_Click(object sender, System.EventArgs e)
		{
			if(btRounded.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edRoundRect);
				}
			}
			else if(btRounded.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Parallelogram toggle using edParallelogram.
		/// </summary>
		private void btParallelogram_Click(object sender, System.EventArgs e)
		{
			if(btParallelogram.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edParallelogram);
				}
			}
			else if(btParallelogram.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Rhombus toggle using edRhombus.
		/// </summary>
		private void btRhombus_Click(object sender, System.EventArgs e) 
		{
			if(btRhombus.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edRhombus);
				}
			}
			else if(btRhombus.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}
		
		private void btFRectangle_Click(object sender, System.EventArgs e) 
		{

		}

		private void btSRectangle_Click(object sender, System.EventArgs e) 
		{

		}
	
		/// <summary>
		/// Toggle for the edEllpRect entity, applied to all windows.
		/// </summary>
		private void btERectangle_Click(object sender, System.EventArgs e) 
		{
			if(btERectangle.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edEllpRect);
				}
			}
			else if(btERectangle.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}

		/// <summary>
		/// Toggle for the edIsoscelesTri entity; deselecting returns every window to select mode.
		/// </summary>
		private void btIsoscelesTri_Click(object sender, System.EventArgs e)
		{
			if(btIsoscelesTri.Selected==true)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
					Wnd.KoSetEntityType((int)EDrawEntity.edIsoscelesTri);
				}
			}
			else if(btIsoscelesTri.Selected==false)
			{
				foreach (AxKoDraw Wnd in wnds.KoWindows)
				{
					Wnd.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				}
			}
		}
		#endregion
	}
}
