/*
 * Keeps one selected color and mirrors it across several text inputs (HSV or HSL, RGB, decimal
 * RGB, hex, packed integer), a matrix picture, a vertical strip with arrow markers and a sample
 * label. Every edit path follows the same order: set Changing, push the previous color to history
 * if needed, replace SelectedColor, then call FinishChange. FinishChange rewrites every other
 * input, refreshes the copy formats and redraws through UpdateVisual before clearing Changing.
 * While Changing is true, the TextChanged handlers return early, so the form's own writes never
 * loop back. Settings are read from the manager's config in the constructor and written back when
 * the form closes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using ToolSet.ColorPicker.Controllers;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Helpers;
using ToolSet.ColorPicker.Properties;
using ToolSet.ColorPicker.Renderers;
using ToolSet.ColorPicker.Structs;

using Enums = ToolSet.ColorPicker.Enums;

using VBCommon = TorroLor.Common;



namespace ToolSet.ColorPicker.Forms
{
	/// <summary>Main form for ColorPicker.</summary>
	public partial class Main: Form
	{
		#region Fields

		/// <summary>
		/// Supplies the config, localized strings, icon, common menu items and language-change
		/// notifications.
		/// </summary>
		private readonly VBCommon.GenericManager _manager;

		private readonly ScreenSampler _screenSampler;
		private readonly ColorHistory _history;
		private readonly CopyFormats _copyFormats;
		private readonly Hotkey _hotkey;

		private readonly ColorMatrixRenderer _matrixRenderer;
		private readonly ColorVerticalRenderer _verticalRenderer;

		/// <summary>
		/// Set true whenever any input box gains focus. AddColorToHistoryOnFirstChange clears it,
		/// so only the first edit after a focus change records the previous color.
		/// </summary>
		private bool changedFocus;

		/// <summary>Container for Control objects</summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Selects which of HslPanel or HsvPanel is shown and whether the Hue, Saturation and Value
		/// radio buttons map to HSL or HSV channels.
		/// </summary>
		private bool HslMode = true;
		/// <summary>
		/// While true, every TextChanged handler ignores its event; it starts true and is cleared
		/// at the end of the constructor and by FinishChange.
		/// </summary>
		private bool Changing = true;
		/// <summary>
		/// MarginBigSize is the inset of the sample inside the border label and the gap between
		/// layout blocks; MarginSmallSize is the gap between stacked optional panels.
		/// </summary>
		private const int MarginBigSize = 12, MarginSmallSize = 2;

		/// <summary>
		/// Passed to both renderers, and decides which component UpdateVisual uses to place the
		/// arrows.
		/// </summary>
		private Enums.VerticalChannel SelectedChannel;
		/// <summary>
		/// Single source of truth, held in HSL; every other representation is derived from it in
		/// FinishChange.
		/// </summary>
		private ColorHsl SelectedColor;

		/// <summary>
		/// Set on MouseDown and cleared on MouseUp; the hover methods only change the color while
		/// their flag is set, so moving the mouse without a button pressed does nothing.
		/// </summary>
		private bool MouseDownMatrix = false, MouseDownVertical = false;
		#endregion Fields

		#region Constructors

		/// <summary>Main constructor</summary>
		/// <param name="manager">Provide config manager</param>
		public Main(VBCommon.GenericManager manager)
		{
			// Must run first, because every following line reads or changes designer-created
			// controls.
			InitializeComponent();

			this._manager = manager;
			this.Icon = manager.AppIcon;
			// Caps the auto-sized hint's width at the client width minus its left edge and 10
			// pixels, so long text wraps instead of running past the form.
			this.lblHint.MaximumSize = new Size(this.ClientSize.Width - this.lblHint.Left - 10, 1000);
			// Insets the sample inside lblBorder by MarginBigSize on every side, so the border
			// color shows as a frame: the 135x76 border at (327,46) gives a 111x52 sample at
			// (339,58).
			this.ColorSampleLabel.Top = this.lblBorder.Top + MarginBigSize;
			this.ColorSampleLabel.Left = this.lblBorder.Left + MarginBigSize;
			this.ColorSampleLabel.Width = this.lblBorder.Width - MarginBigSize * 2;
			this.ColorSampleLabel.Height = this.lblBorder.Height - MarginBigSize * 2;

			//Same panel just different visual

			this.HslPanel.Location = this.HsvPanel.Location;

			//Get config properties before changed them

			this.SetBorderColor(manager.Config.GetBorderColor());
			// The menu check mirrors the TopMost value loaded from config.
			this.TopMost = manager.Config.GetAlwaysOnTop();
			this.tsmSetAlwaysOnTop.Checked = this.TopMost;

			// Must exist before SetLanguageRelatedText runs, because that method sets the text of
			// its EditMenuItem.
			this._copyFormats = new CopyFormats(this, this.tsmCopy, manager);
			// When the list of formats changes, the copy entries are rebuilt for the current
			// color.
			this._copyFormats.ListChanged += (sender, e) =>
			{
				this._copyFormats.Update(this.SelectedColor);
			};

			manager.AddCommonMenuItems(this.msMenu);
			// Alignment is redone after the texts change because a different hint text can change
			// the wrapped hint's height, which AlignElements uses.
			manager.LanguageChanged += (sender, e) =>
			{
				this.SetLanguageRelatedText();
				this.AlignElements();
			};

			this.SetLanguageRelatedText();

			// The history receives the config, the history menu and the big margin.
			this._history = new ColorHistory(manager.Config, this.tsmHistory, MarginBigSize);
			// Picking a history entry first records the current color so it is not lost, then
			// applies the chosen color with InputType.None so every input is rewritten.
			// changedFocus ends true so the next typed edit records history again.
			this._history.ChangeColor += (sender, e) =>
			{
				//ChangeHistoryColor

				this.changedFocus = false;
				this._history.AddColor(this.SelectedColor); //Prevent changing the last (actual) color
				this.Changing = true;
				this.SelectedColor = e.Color;
				this.FinishChange(Enums.InputType.None);
				this.changedFocus = true;
			};

			this._screenSampler = new ScreenSampler();
			this._matrixRenderer = new ColorMatrixRenderer();
			this._verticalRenderer = new ColorVerticalRenderer();

			// The cursor is built from resource bytes; the stream is disposed once the Cursor has
			// been created.
			using(MemoryStream ms = new MemoryStream(Resources.cur_select))
				this.pbMatrix.Cursor = new Cursor(ms);

			// Maps the stored channel to a radio button: both saturation variants share
			// SaturationOption, lightness and value share ValueOption, and hue or any other value
			// falls to HueOption. CheckedChanged handlers are only attached in Main_Load, so these
			// assignments trigger nothing.
			this.SelectedChannel = manager.Config.GetChannel();
			switch (this.SelectedChannel)
			{
				case Enums.VerticalChannel.Red:
					this.RedOption.Checked = true;
					break;
				case Enums.VerticalChannel.Green:
					this.GreenOption.Checked = true;
					break;
				case Enums.VerticalChannel.Blue:
					this.BlueOption.Checked = true;
					break;

				case Enums.VerticalChannel.HslSaturation:
				case Enums.VerticalChannel.HsvSaturation:
					this.SaturationOption.Checked = true;
					break;

				case Enums.VerticalChannel.HslLightness:
				case Enums.VerticalChannel.HsvValue:
					this.ValueOption.Checked = true;
					break;

				default:
					this.HueOption.Checked = true;
					break;
			}

			// Normalizes SelectedChannel to the stored mode's variant; the last color is applied
			// afterwards, so FinishChange redraws with the real color.
			this.ChangeHslMode(manager.Config.GetHslMode());

			//Select last color from config
			this.SelectedColor = manager.Config.GetLastColor();
			// InputType.None makes FinishChange fill every input from the loaded color.
			this.FinishChange(Enums.InputType.None);

			// Only visibility is set here; Main_Load's AlignElements call stacks the visible
			// panels and sizes the form.
			this.HexPanel.Visible = this._manager.Config.GetShowHex();
			this.IntLittlePanel.Visible = this._manager.Config.GetShowIntLittle();
			this.tsmEnableSampling.Checked = manager.Config.GetColorSampling();
			this.lblHint.Enabled = this.tsmEnableSampling.Checked;

			// The hotkey starts in the saved sampling state, and its ChangeStatus event starts or
			// stops the sampling timer.
			this._hotkey = new Hotkey(this.tsmEnableSampling.Checked);
			this._hotkey.ChangeStatus += this.Hotkey_ChangeStatus;

			// From here on, user edits in the text boxes are handled.
			this.Changing = false;
		}
		#endregion Constructors

		#region Methods

		// Protected Methods

		protected override void WndProc(ref Message m)
		{
			// When the form itself lacks focus and a child notification arrives, such as a click
			// on a child control, the form is activated; the message is still passed to the base
			// handler.
			const int WM_PARENTNOTIFY = 0x0210;

			if(!this.Focused && m.Msg == WM_PARENTNOTIFY)
				this.Activate();

			base.WndProc(ref m);
		}

		// Private Methods

		private void AddColorToHistoryOnFirstChange()
		{
			// Records the color that was current before the first edit since focus last changed,
			// so a run of keystrokes adds a single history entry.
			if(this.changedFocus)
			{
				this.changedFocus = false;
				this._history.AddColor(this.SelectedColor);
			}
		}

		/// <summary>
		/// Returns the control's new bottom edge so calls can be chained down the form.
		/// </summary>
		private int AlignAtY(Control control, int y)
		{
			control.Top = y;
			return y + control.Height;
		}

		/// <summary>
		/// Stacks the visible optional panels below the RGB rows, then places the separator and
		/// hint and sets the form height. With both panels visible: y = 264+22+12-2 = 296, Hex top
		/// 298 → 320, Int top 322 → 344. The matrix bottom (306) is smaller, so y stays 344. The
		/// separator goes to 356 → 365, and a 13-pixel hint gives a client height of 386.
		/// </summary>
		private void AlignElements()
		{
			this.SuspendLayout();

			//No hslPanel here, only for measuring
			int y = this.RgbBluInput.Top + this.RgbBluInput.Height + MarginBigSize - MarginSmallSize;

			if(this.HexPanel.Visible)
				y = this.AlignAtY(this.HexPanel, y + MarginSmallSize);

			if(this.IntLittlePanel.Visible)
				y = this.AlignAtY(this.IntLittlePanel, y + MarginSmallSize);

			// Keeps the View menu checks in step with panel visibility, which ShowHideInput relies
			// on to toggle.
			this.viewHexToolStripMenuItem.Checked = this.HexPanel.Visible;
			this.viewIntLittleToolStripMenuItem.Checked = this.IntLittlePanel.Visible;

			// The bottom block never rises above the matrix bottom, even with no optional panel
			// shown.
			y = Math.Max(this.pbMatrix.Top + this.pbMatrix.Height, y);

			y += MarginBigSize;
			y = AlignAtY(this.BottomSeparator, y) + 7;

			y = AlignAtY(this.lblHint, y) + 8;
			// Centers the eyedropper icon vertically on the hint text.
			this.pbSampler.Top = this.lblHint.Top + (this.lblHint.Height - this.pbSampler.Height) / 2;

			// Only the height changes; the width stays fixed.
			this.ClientSize = new Size(this.ClientSize.Width, y);

			this.ResumeLayout();
		}

		/// <summary>
		/// Changing is set before anything else so FinishChange's writes to other boxes are
		/// ignored. History is recorded before SelectedColor is replaced, so the old color is kept.
		/// </summary>
		private void ChangedHex()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			this.SelectedColor = new ColorRgb32(this.HexInput.Text).ToHsl();
			this.FinishChange(Enums.InputType.Hex);
		}

		private void ChangedHsl()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			// The percentage fields become fractions, so "50" gives 0.5.
			this.SelectedColor = new ColorHsl(
				this.HslHueInput.Text.ParseDouble(),
				this.HslSatInput.Text.ParseDouble() / 100d,
				this.HslLitInput.Text.ParseDouble() / 100d
			);
			this.FinishChange(Enums.InputType.Hsl);
		}

		private void ChangedHsv()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			this.SelectedColor = new ColorHsv(
				this.HsvHueInput.Text.ParseDouble(),
				this.HsvSatInput.Text.ParseDouble() / 100d,
				this.HsvValInput.Text.ParseDouble() / 100d
			).ToHsl();
			this.FinishChange(Enums.InputType.Hsv);
		}

		private void ChangedInt()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			// Unpacks blue-green-red order: the low byte is red, then green, then blue. 255 gives
			// pure red, and 16777215 (0xFFFFFF) gives white.
			var num = this.IntLittleInput.Text.ParseInt();
			this.SelectedColor = new ColorRgb32(
				num & 0x000000ff,
				(num & 0x0000FF00) >> 8,
				(num & 0x00FF0000) >> 16
			).ToHsl();
			this.FinishChange(Enums.InputType.Int);
		}

		private void ChangedRgb()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			this.SelectedColor = new ColorRgb32(
				this.RgbRedInput.Text.ParseInt(),
				this.RgbGreInput.Text.ParseInt(),
				this.RgbBluInput.Text.ParseInt()
			).ToHsl();
			this.FinishChange(Enums.InputType.Rgb);
		}

		private void ChangedRgbDec()
		{
			this.Changing = true;
			this.AddColorToHistoryOnFirstChange();
			// Fractions scale back to 0..255, so 0.5 becomes 127.5 before ColorRgb32 receives it.
			this.SelectedColor = new ColorRgb32(
				this.DecRedInput.Text.ParseDouble() * 255d,
				this.DecGreInput.Text.ParseDouble() * 255d,
				this.DecBluInput.Text.ParseDouble() * 255d
			).ToHsl();
			this.FinishChange(Enums.InputType.RgbDecimal);
		}

		/// <summary>
		/// Switches between HSL and HSV display. Hue, saturation and lightness/value channels swap
		/// to the matching variant; RGB channels match no case and stay unchanged.
		/// </summary>
		private void ChangeHslMode(bool hslMode)
		{
			this.HslMode = hslMode;
			this.viewHslToolStripMenuItem.Checked = this.HslMode;
			this.viewHsvToolStripMenuItem.Checked = !this.HslMode;

			switch (this.SelectedChannel)
			{
				case Enums.VerticalChannel.HslHue:
				case Enums.VerticalChannel.HsvHue:
					this.SelectedChannel = this.HslMode
						? Enums.VerticalChannel.HslHue
						: Enums.VerticalChannel.HsvHue;
					break;

				case Enums.VerticalChannel.HslSaturation:
				case Enums.VerticalChannel.HsvSaturation:
					this.SelectedChannel = this.HslMode
						? Enums.VerticalChannel.HslSaturation
						: Enums.VerticalChannel.HsvSaturation;
					break;

				case Enums.VerticalChannel.HslLightness:
				case Enums.VerticalChannel.HsvValue:
					this.SelectedChannel = HslMode
						? Enums.VerticalChannel.HslLightness
						: Enums.VerticalChannel.HsvValue;
					break;
			}

			this.ValueOption.Text = this.HslMode ? "L" : "V";

			// The new panel is shown before focus moves, because a hidden box cannot take focus;
			// the old panel is hidden only after focus has moved off its box.
			if(this.HslMode)
			{
				this.HslPanel.Visible = true;

				if(this.HsvHueInput.Focused)
					this.HslHueInput.Focus();
				else if(this.HsvSatInput.Focused)
					this.HslSatInput.Focus();
				else if(this.HsvValInput.Focused)
					this.HslLitInput.Focus();

				this.HsvPanel.Visible = false;
			}
			else
			{
				this.HsvPanel.Visible = true;

				if(this.HslHueInput.Focused)
					this.HsvHueInput.Focus();
				else if(this.HslSatInput.Focused)
					this.HsvSatInput.Focus();
				else if(this.HslLitInput.Focused)
					this.HsvValInput.Focus();

				this.HslPanel.Visible = false;
			}

			// Redraws because the channel variant, and with it both renderers' output, may have
			// changed.
			this.UpdateVisual(Enums.InputType.None);
		}

		/// <summary>
		/// CheckedChanged fires on both the button being unchecked and the one being checked; only
		/// the checked one changes the channel.
		/// </summary>
		private void ChannelChanged(RadioButton sender, Enums.VerticalChannel channel)
		{
			if(sender.Checked)
			{
				this.SelectedChannel = channel;
				this.UpdateVisual(Enums.InputType.None);
			}
		}

		/// <summary>
		/// Skips rewriting the input that caused the change, so the text and caret the user is
		/// typing into stay untouched. Matrix, Vertical and None rewrite every box. The caller must
		/// have set Changing, which this method clears at the end.
		/// </summary>
		private void FinishChange(Enums.InputType changed)
		{
			ColorRgb32 rgb = this.SelectedColor.ToRgb32();
			if(changed != Enums.InputType.Hsv)
				this.SetInputHsv(this.SelectedColor);

			if(changed != Enums.InputType.Hsl)
				this.SetInputHsl(this.SelectedColor);

			if(changed != Enums.InputType.Rgb)
				this.SetInputRgb(rgb);

			if(changed != Enums.InputType.RgbDecimal)
				this.SetInputRgbDecimal(rgb);

			if(changed != Enums.InputType.Hex)
				this.HexInput.Text = rgb.ToHex();

			// Writes the packed value in the same order that ChangedInt unpacks.
			if(changed != Enums.InputType.Int)
				this.IntLittleInput.Text = rgb.ToBGR().ToString();

			this._copyFormats.Update(this.SelectedColor);
			this.UpdateVisual(changed);
			this.Changing = false;
		}

		/// <summary>
		/// Ignored while minimized. Starting a sample records the current color and samples once at
		/// once instead of waiting for the 50 ms tick. Stopping redraws so the matrix is rendered
		/// with the timer now off.
		/// </summary>
		private void Hotkey_ChangeStatus(object sender, HotkeyChangeStatusEventArgs e)
		{
			if(this.WindowState != FormWindowState.Minimized)
			{
				this.SamplingTimer.Enabled = e.Sample;

				if(e.Sample)
				{
					this._history.AddColor(this.SelectedColor);
					this.SamplingTimer_Tick(null, null);
				}
				else
					this.UpdateVisual(Enums.InputType.None);
			}
		}

		/// <summary>
		/// Black becomes white, and any other border color becomes black.
		/// </summary>
		private void lblBorder_DoubleClick(object sender, EventArgs e)
		{
			this.SetBorderColor(
				ColorExtensions.IsColorEquals(this.lblBorder.BackColor, Color.Black)
					? Color.White
					: Color.Black
			);
		}

		private void lblSample_DoubleClick(object sender, EventArgs e)
		{
			this.SetBorderColor(this.SelectedColor.ToColor());
		}

		/// <summary>
		/// Records history before the click changes the color. click=true passes InputType.None so
		/// the matrix image is redrawn too, while drag moves pass Matrix and skip it.
		/// </summary>
		private void pbMatrix_MouseDown(object sender, MouseEventArgs e)
		{
			this.MouseDownMatrix = true;
			this._history.AddColor(this.SelectedColor);
			this.MatrixHover(e, true);
		}

		private void pbMatrix_MouseMove(object sender, MouseEventArgs e)
		{
			this.MatrixHover(e);
		}

		private void MatrixHover(MouseEventArgs e, bool click=false)
		{
			if(this.MouseDownMatrix)
			{
				this.Changing = true;
				this.SelectedColor = _matrixRenderer.GetColor(this.SelectedChannel, this.SelectedColor, e.X, e.Y);
				this.FinishChange(click ? Enums.InputType.None : Enums.InputType.Matrix);
			}
		}

		/// <summary>
		/// Redraws the matrix, whose bitmap was not regenerated during the drag; MouseDownMatrix is
		/// already false, so it renders as enabled.
		/// </summary>
		private void pbMatrix_MouseUp(object sender, MouseEventArgs e)
		{
			this.MouseDownMatrix = false;
			this.UpdateVisual(Enums.InputType.None);
		}

		private void pbVertical_MouseDown(object sender, MouseEventArgs e)
		{
			this.MouseDownVertical = true;
			this._history.AddColor(this.SelectedColor);
			this.VerticalHover(e, true);
		}

		private void pbVertical_MouseMove(object sender, MouseEventArgs e)
		{
			this.VerticalHover(e);
		}

		private void VerticalHover(MouseEventArgs e, bool click = false)
		{
			if(this.MouseDownVertical)
			{
				this.Changing = true;
				// Only the Y coordinate matters for the strip; drag moves pass Vertical so the
				// strip bitmap is not regenerated while the matrix is.
				this.SelectedColor = this._verticalRenderer.GetColor(this.SelectedChannel, this.SelectedColor, e.Y);
				this.FinishChange(click ? Enums.InputType.None : Enums.InputType.Vertical);
			}
		}

		/// <summary>
		/// Only clears the flag; unlike the matrix MouseUp, no redraw follows.
		/// </summary>
		private void pbVertical_MouseUp(object sender, MouseEventArgs e)
		{
			this.MouseDownVertical = false;
		}

		/// <summary>
		/// Reads the screen pixel under the cursor on each tick and rewrites every input; per-tick
		/// samples are not added to history.
		/// </summary>
		private void SamplingTimer_Tick(object sender, EventArgs e)
		{
			this.Changing = true;
			this.SelectedColor = this._screenSampler.GetSample(Cursor.Position).ToHsl();
			this.FinishChange(Enums.InputType.None);
		}

		/// <summary>
		/// The White and Black menu checks are set only for exact matches, so a custom color leaves
		/// both unchecked.
		/// </summary>
		private void SetBorderColor(Color color)
		{
			this.tsmSetBorderWhite.Checked = ColorExtensions.IsColorEquals(Color.White, color);
			this.tsmSetBorderBlack.Checked = ColorExtensions.IsColorEquals(Color.Black, color);
			this.lblBorder.BackColor = color;
		}

		private void SetInputHsl(ColorHsl color)
		{
			// Hue shows as rounded degrees, and the fractions as rounded percentages, so 0.456
			// shows as "46".
			this.HslHueInput.Text = Math.Round(color.Hue).ToString();
			this.HslSatInput.Text = Math.Round(color.Saturation * 100d).ToString();
			this.HslLitInput.Text = Math.Round(color.Lightness * 100d).ToString();
		}

		private void SetInputHsv(ColorHsl color)
		{
			// HSV is derived from the stored HSL color on every refresh.
			ColorHsv hsv = color.ToHsv();
			this.HsvHueInput.Text = Math.Round(hsv.Hue).ToString();
			this.HsvSatInput.Text = Math.Round(hsv.Saturation * 100d).ToString();
			this.HsvValInput.Text = Math.Round(hsv.Value * 100d).ToString();
		}

		private void SetInputRgb(ColorRgb32 color)
		{
			this.RgbRedInput.Text = color.R.ToString();
			this.RgbGreInput.Text = color.G.ToString();
			this.RgbBluInput.Text = color.B.ToString();
		}

		/// <summary>
		/// The invariant culture keeps '.' as the decimal separator at three places: R=128 gives
		/// 0.50196, written as "0.502".
		/// </summary>
		private void SetInputRgbDecimal(ColorRgb32 color)
		{
			//Save 3 decimal points
			this.DecRedInput.Text = Math.Round(color.R / 255d, 3).ToString(CultureInfo.InvariantCulture);
			this.DecGreInput.Text = Math.Round(color.G / 255d, 3).ToString(CultureInfo.InvariantCulture);
			this.DecBluInput.Text = Math.Round(color.B / 255d, 3).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Set resources what depends on flag (_manager.Strings)</summary>
		private void SetLanguageRelatedText()
		{
			// Looks up every visible caption by key in the manager's current string table.
			this.Text = this._manager.Strings["gAppTitle"];
			this.lblHint.Text = this._manager.Strings["gSamplingHint"];
			this.tsmSettings.Text = this._manager.Strings["gmSettings"];
			this.tsmSetAlwaysOnTop.Text = this._manager.Strings["gmAlwaysOnTop"];
			this.tsmSetBorderColor.Text = this._manager.Strings["gmBorderColor"];
			this.tsmSetBorderWhite.Text = this._manager.Strings["gmBorderWhite"];
			this.tsmSetBorderBlack.Text = this._manager.Strings["gmBorderBlack"];
			this.tsmCopy.Text = this._manager.Strings["gmCopy"];
			this.tsmHistory.Text = this._manager.Strings["gmHistory"];
			this.tsmEnableSampling.Text = this._manager.Strings["gmEnableSampling"];
			this.viewToolStripMenuItem.Text = this._manager.Strings["gmView"];
			this.viewHsvToolStripMenuItem.Text = this._manager.Strings["gmViewHsv"];
			this.viewHslToolStripMenuItem.Text = this._manager.Strings["gmViewHsl"];
			this.viewHexToolStripMenuItem.Text = this._manager.Strings["gmViewHex"];
			this.viewIntLittleToolStripMenuItem.Text = this._manager.Strings["gmViewIntLittle"];
			this._copyFormats.EditMenuItem.Text = this._manager.Strings["fmTitle"];
		}

		/// <summary>
		/// The check is toggled by hand here; the hint is shown disabled while sampling is off, and
		/// the hotkey follows the new state.
		/// </summary>
		private void tsmEnableSampling_Click(object sender, EventArgs e)
		{
			var menuItem = (ToolStripMenuItem) sender;

			menuItem.Checked = !menuItem.Checked;
			this.lblHint.Enabled = this.tsmEnableSampling.Checked;
			this._hotkey.Enabled = menuItem.Checked;
		}

		private void tsmSetAlwaysOnTop_Click(object sender, EventArgs e)
		{
			// Flips TopMost, then mirrors it on the clicked item.
			this.TopMost = !this.TopMost;
			((ToolStripMenuItem) sender).Checked = this.TopMost;
		}

		private void tsmSetBorderBlack_Click(object sender, EventArgs e)
		{
			this.SetBorderColor(Color.Black);
		}

		private void tsmSetBorderColor_Click(object sender, EventArgs e)
		{
			this.SetBorderColor(this.SelectedColor.ToColor());
		}

		private void tsmSetBorderWhite_Click(object sender, EventArgs e)
		{
			this.SetBorderColor(Color.White);
		}

		/// <summary>
		/// Persists the window, sampling, channel, color, border, mode and panel visibility to
		/// config, then saves the history.
		/// </summary>
		private void Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			this._manager.Config.SetAlwaysOnTop(this.TopMost);
			this._manager.Config.SetColorSampling(this.tsmEnableSampling.Checked);
			this._manager.Config.SetChannel(this.SelectedChannel);
			this._manager.Config.SetLastColor(this.SelectedColor);
			this._manager.Config.SetBorderColor(this.lblBorder.BackColor);
			this._manager.Config.SetHslMode(this.HslMode);

			this._manager.Config.SetShowHex(this.HexPanel.Visible);
			this._manager.Config.SetShowIntLittle(this.IntLittlePanel.Visible);

			this._history.Save();
		}

		/// <summary>
		/// Handlers are attached here rather than in the constructor, so the constructor's initial
		/// text writes and radio selection fire none of them.
		/// </summary>
		private void Main_Load(object sender, EventArgs e)
		{
			this.AlignElements();

			foreach(var tb in new TextBox[] { this.HsvHueInput, this.HsvSatInput, this.HsvValInput, this.HslHueInput, this.HslSatInput, this.HslLitInput, this.RgbRedInput, this.RgbGreInput, this.RgbBluInput, this.DecRedInput, this.DecGreInput, this.DecBluInput, this.HexInput, this.IntLittleInput })
			{
				// Marks a new focus session, so the first later edit records history.
				tb.GotFocus += (s, ea) =>
				{
					this.changedFocus = true;
				};
				tb.WireSelectAllOnFocus();
			}

			// Key filters restrict characters per box: integers, decimals, or hex digits.
			this.HsvHueInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.HsvSatInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.HsvValInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.HslHueInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.HslSatInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.HslLitInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.RgbRedInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.RgbGreInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.RgbBluInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
			this.DecRedInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
			this.DecGreInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
			this.DecBluInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
			this.HexInput.KeyPress += TextBoxHelper.InputFilters.HexKeyPress;
			this.IntLittleInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;

			// Step keys are given each box's upper bound: 360 for hue, 100 for percentages, 255
			// for RGB. The decimal, hex and integer boxes get no step handler.
			this.HsvHueInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 360);
			this.HsvSatInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 100);
			this.HsvValInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 100);
			this.HslHueInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 360);
			this.HslSatInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 100);
			this.HslLitInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 100);
			this.RgbRedInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 255);
			this.RgbGreInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 255);
			this.RgbBluInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent((TextBox) s, ea, 255);

			this.HsvHueInput.TextChanged += this.TextChanged_Hsv360;
			this.HsvSatInput.TextChanged += this.TextChanged_Hsv100;
			this.HsvValInput.TextChanged += this.TextChanged_Hsv100;
			this.HslHueInput.TextChanged += this.TextChanged_Hsl360;
			this.HslSatInput.TextChanged += this.TextChanged_Hsl100;
			this.HslLitInput.TextChanged += this.TextChanged_Hsl100;
			this.RgbRedInput.TextChanged += this.TextChanged_Rgb;
			this.RgbGreInput.TextChanged += this.TextChanged_Rgb;
			this.RgbBluInput.TextChanged += this.TextChanged_Rgb;
			this.DecRedInput.TextChanged += this.TextChanged_RgbDec;
			this.DecGreInput.TextChanged += this.TextChanged_RgbDec;
			this.DecBluInput.TextChanged += this.TextChanged_RgbDec;
			this.HexInput.TextChanged += this.TextChanged_Hex;
			this.IntLittleInput.TextChanged += this.TextChanged_Int;

			//Option change events fired when not checked

			this.HueOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, this.HslMode ? Enums.VerticalChannel.HslHue : Enums.VerticalChannel.HsvHue);

			// HslMode is read when the event fires, so the mapping follows later mode switches.
			this.SaturationOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, this.HslMode ? Enums.VerticalChannel.HslSaturation : Enums.VerticalChannel.HsvSaturation);

			this.ValueOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, this.HslMode ? Enums.VerticalChannel.HslLightness : Enums.VerticalChannel.HsvValue);

			this.RedOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, Enums.VerticalChannel.Red);

			this.GreenOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, Enums.VerticalChannel.Green);

			this.BlueOption.CheckedChanged += (s, ea) =>
				this.ChannelChanged((RadioButton) s, Enums.VerticalChannel.Blue);
		}

		/// <summary>
		/// Each TextChanged handler skips the form's own writes, first normalizes the box text
		/// through its filter, then rebuilds the color from that group of boxes.
		/// </summary>
		private void TextChanged_Hex(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.HexTextChanged(sender as TextBox);
				this.ChangedHex();
			}
		}

		private void TextChanged_Hsl100(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 100);
				this.ChangedHsl();
			}
		}

		private void TextChanged_Hsl360(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 360);
				this.ChangedHsl();
			}
		}

		private void TextChanged_Hsv100(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 100);
				this.ChangedHsv();
			}
		}

		private void TextChanged_Hsv360(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 360);
				this.ChangedHsv();
			}
		}

		private void TextChanged_Int(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				// The upper bound 0xffffff (16777215) is the largest packed 24-bit color, eight
				// digits long.
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 0xffffff);
				this.ChangedInt();
			}
		}

		private void TextChanged_Rgb(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 255);
				this.ChangedRgb();
			}
		}

		private void TextChanged_RgbDec(object sender, EventArgs e)
		{
			if(!this.Changing)
			{
				// Allows three decimal places within 0.0 to 1.0, matching what SetInputRgbDecimal
				// writes.
				TextBoxHelper.InputFilters.DoubleTextChanged(sender as TextBox, 3, 0.0, 1.0);
				this.ChangedRgbDec();
			}
		}

		private void UpdateVisual(Enums.InputType whatChanged)
		{
			// The sample label always shows the current color.
			this.ColorSampleLabel.BackColor = this.SelectedColor.ToColor();

			// The matrix is rendered as disabled while being dragged, or while sampling with the
			// cursor inside its 256x256 area.
			bool pbEnabled = !this.MouseDownMatrix;
			if(this.SamplingTimer.Enabled)
			{
				var cursorPoint = this.pbMatrix.PointToClient(Cursor.Position);
				if(0 <= cursorPoint.X && cursorPoint.X < 256 && 0 <= cursorPoint.Y && cursorPoint.Y < 256)
					pbEnabled = false;
			}

			if(whatChanged != Enums.InputType.Matrix)
				this.pbMatrix.Image = this._matrixRenderer.GetBitmap(this.SelectedChannel, this.SelectedColor, pbEnabled);

			if(whatChanged != Enums.InputType.Vertical)
			{
				this.pbVertical.BackgroundImage = this._verticalRenderer.GetBitmap(this.SelectedChannel, this.SelectedColor);
				// Refresh forces the strip to repaint with the new background image.
				this.pbVertical.Refresh();
			}
			// Maps the channel's component to 0..255 and inverts it, so the maximum sits at the
			// top. HSL hue 180 gives Math.Round(127.5) = 128 (round half to even) and offset 127.
			// The arrow top is then 46 + 2 + 127 - 4 = 171.
			int offset = 0;
			switch(this.SelectedChannel)
			{
				case Enums.VerticalChannel.HsvHue:
					offset = 255 - (int)Math.Round(this.SelectedColor.ToHsv().Hue / 360d * 255d);
					break;

				case Enums.VerticalChannel.HsvSaturation:
					offset = 255 - (int)Math.Round(this.SelectedColor.ToHsv().Saturation * 255d);
					break;

				case Enums.VerticalChannel.HsvValue:
					offset = 255 - (int)Math.Round(this.SelectedColor.ToHsv().Value * 255d);
					break;

				case Enums.VerticalChannel.HslHue:
					offset = 255 - (int)Math.Round(this.SelectedColor.Hue / 360d * 255d);
					break;

				case Enums.VerticalChannel.HslSaturation:
					offset = 255 - (int)Math.Round(this.SelectedColor.Saturation * 255d);
					break;

				case Enums.VerticalChannel.HslLightness:
					offset = 255 - (int)Math.Round(this.SelectedColor.Lightness * 255d);
					break;

				case Enums.VerticalChannel.Red:
					offset = 255 - this.SelectedColor.ToRgb32().R;
					break;

				case Enums.VerticalChannel.Green:
					offset = 255 - this.SelectedColor.ToRgb32().G;
					break;

				case Enums.VerticalChannel.Blue:
					offset = 255 - this.SelectedColor.ToRgb32().B;
					break;
			}

			this.pbArrowLeft.Top = this.pbVertical.Top + MarginSmallSize + offset - 4;
			this.pbArrowRight.Top = this.pbArrowLeft.Top;
		}

		private void viewHexToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowHideInput(sender as ToolStripMenuItem, this.HexPanel, this.HexInput);
		}

		private void viewIntLittleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowHideInput(sender as ToolStripMenuItem, this.IntLittlePanel, this.IntLittleInput);
		}

		/// <summary>
		/// The new visibility is the inverse of the menu check, and AlignElements then updates the
		/// check. If the hidden box had focus, focus moves to the hue box of whichever HSV or HSL
		/// panel is visible.
		/// </summary>
		private void ShowHideInput(ToolStripMenuItem menuItem, Panel inputPanel, TextBox inputField)
		{
			inputPanel.Visible = !menuItem.Checked;
			if(inputField.Focused)
				(this.HsvPanel.Visible ? this.HsvHueInput : this.HslHueInput).Focus();

			this.AlignElements();
		}

		private void viewHsvToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeHslMode(false);
		}

		private void viewHslToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeHslMode(true);
		}
		#endregion Methods
	}
}
