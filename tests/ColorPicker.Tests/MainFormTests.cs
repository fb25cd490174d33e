/*
 * Drives the colour picker's main window end to end. Each test starts the form through the AppTest
 * helpers and changes it the way a user would: setting text, checking options, raising protected
 * mouse and key handlers, or clicking menu items. It then checks the other boxes, the drawn
 * bitmaps, the clipboard or the stored settings. Tests that close the form and call Start again
 * check what closing saved, so the close must come before the second start.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Forms;
using ToolSet.ColorPicker.Structs;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// The jobs of the main window, each driven through the real Main and GenericManager.
    /// </summary>
    public class MainFormTests : AppTest
    {
        /// <summary>
        /// Gathers the three RGB boxes in red, green, blue order so one assertion checks a whole
        /// colour.
        /// </summary>
        private static string[] Rgb(Form form) => new[] { Text(form, "RedInput"), Text(form, "GreenInput"), Text(form, "BlueInput") };

        /// <summary>
        /// Lists a menu's drop-down texts in order; separators come out as empty strings, which is
        /// why the copy menu's expected lists hold an empty entry before the editor item.
        /// </summary>
        private static string[] MenuTexts(ToolStripMenuItem menu) => menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();

        [Fact]
        public void Start_ShowsTheStoredSettings_AndClosingSavesThem()
        {
            // The manager is filled before Start, so the form must show these stored values on
            // opening instead of the defaults.
            var manager = NewManager();
            manager.Config.SetLastColor(new ColorRgb32("336699").ToHsl());
            manager.Config.SetHslMode(false);
            manager.Config.SetChannel(VerticalChannel.Green);
            manager.Config.SetBorderColor(Color.White);
            manager.Config.SetShowHex(false);
            manager.Config.SetAlwaysOnTop(false);

            var form = Start(manager);
            // The int box holds the colour with blue as the high byte: 0x99*65536 + 0x66*256 +
            // 0x33 = 10027008 + 26112 + 51 = 10053171.
            Assert.Equal("10053171", Text(form, "tbInt"));
            Assert.True(Find<Panel>(form, "HsvPanel").Visible);
            Assert.False(Find<Panel>(form, "HslPanel").Visible);
            Assert.True(Find<RadioButton>(form, "GreenOption").Checked);
            Assert.False(Find<Panel>(form, "HexPanel").Visible);
            Assert.Equal(Color.White.ToArgb(), Find<Label>(form, "lblBorder").BackColor.ToArgb());
            Assert.False(form.TopMost);

            // In that same byte order, 255 is a red byte of ff with zero green and blue, so after
            // the restart the hex box reads ff0000; the switch to HSL view must survive the close
            // too.
            Find<TextBox>(form, "tbInt").Text = "255";
            MenuItem(form, "viewHslToolStripMenuItem").PerformClick();
            Close(form);

            // Started without a manager, so everything asserted below comes back from what closing
            // saved.
            form = Start();
            Assert.Equal("ff0000", Text(form, "tbHex"));
            Assert.True(Find<Panel>(form, "HslPanel").Visible);
            Assert.True(Find<RadioButton>(form, "GreenOption").Checked);
            Assert.False(Find<Panel>(form, "HexPanel").Visible);
            Assert.Equal(Color.White.ToArgb(), Find<Label>(form, "lblBorder").BackColor.ToArgb());
        }

        [Fact]
        public void DraggingInTheField_PicksTheColourUnderThePointerUntilReleased()
        {
            var form = Start();
            Find<RadioButton>(form, "RedOption").Checked = true;
            Find<TextBox>(form, "RedInput").Text = "100";
            var field = Find<PictureBox>(form, "pbMatrix");

            // On the red plane x is blue and y is green, counted from the bottom.
            Raise(field, "OnMouseDown", Mouse(64, 55));
            // Pressing at (64, 55) gives blue 64 from x and green 255 - 55 = 200 from y, while red
            // keeps the typed 100.
            Assert.Equal(new[] { "100", "200", "64" }, Rgb(form));
            // A y of 300 lies below the field; 255 - 300 would be negative, so green stops at 0
            // while blue follows x to 10.
            Raise(field, "OnMouseMove", Mouse(10, 300));
            Assert.Equal(new[] { "100", "0", "10" }, Rgb(form));
            Raise(field, "OnMouseUp", Mouse(10, 300));
            // After the release, moves no longer pick, so the colour stays at the last dragged
            // value.
            Raise(field, "OnMouseMove", Mouse(200, 200));
            Assert.Equal(new[] { "100", "0", "10" }, Rgb(form));
        }

        [Fact]
        public void PressingOnTheStrip_SetsItsChannel_AndMovesTheArrows()
        {
            var form = Start();
            // Pure red puts the hue at 0, so each strip position reads as a plain hue.
            Find<TextBox>(form, "tbHex").Text = "ff0000";
            var strip = Find<PictureBox>(form, "pbVertical");

            // Here the strip runs hue from the bottom: y 170 leaves 85 of 255, a third of 360, so
            // hue 120 gives 00ff00.
            Raise(strip, "OnMouseDown", Mouse(5, 170));
            Assert.Equal("00ff00", Text(form, "tbHex"));
            // y 85 leaves 170 of 255, two thirds, so hue 240 is picked by the move while held and
            // kept by the release.
            Raise(strip, "OnMouseMove", Mouse(5, 85));
            Raise(strip, "OnMouseUp", Mouse(5, 85));
            Assert.Equal("0000ff", Text(form, "tbHex"));
            // The left arrow must follow the last pointer y, placed relative to the strip's top.
            Assert.Equal(strip.Top + 2 + 85 - 4, Find<PictureBox>(form, "pbArrowLeft").Top);
        }

        [Fact]
        public void ChoosingAChannel_RedrawsTheFieldAndTheStrip()
        {
            var form = Start();
            // 0a141e is red 10, green 20, blue 30, so each check shows which channel is swept and
            // which are kept.
            Find<TextBox>(form, "tbHex").Text = "0a141e";

            // With red chosen, the strip sweeps red from 255 at the top to 0 at the bottom,
            // keeping green 20 and blue 30; the field's top-left is blue 0 from x and green 255
            // from the top row, with red held at 10.
            Find<RadioButton>(form, "RedOption").Checked = true;
            Assert.Equal(Color.FromArgb(255, 20, 30), Pixel(form, "pbVertical", 0, 0));
            Assert.Equal(Color.FromArgb(0, 20, 30), Pixel(form, "pbVertical", 0, 255));
            Assert.Equal(Color.FromArgb(10, 255, 0), Pixel(form, "pbMatrix", 0, 0));

            // With blue chosen, the strip sweeps blue; the field's top-left is red 0 and green
            // 255, while blue stays 30.
            Find<RadioButton>(form, "BlueOption").Checked = true;
            Assert.Equal(Color.FromArgb(10, 20, 255), Pixel(form, "pbVertical", 0, 0));
            Assert.Equal(Color.FromArgb(0, 255, 30), Pixel(form, "pbMatrix", 0, 0));
        }

        /// <summary>
        /// Reads one pixel of a box's drawn bitmap, from Image or, if that is null,
        /// BackgroundImage. It rebuilds the pixel from R, G and B so that alpha plays no part in
        /// the comparison with FromArgb colours.
        /// </summary>
        private static Color Pixel(Form form, string name, int x, int y)
        {
            var box = Find<PictureBox>(form, name);
            var pixel = ((Bitmap)(box.Image ?? box.BackgroundImage)).GetPixel(x, y);
            return Color.FromArgb(pixel.R, pixel.G, pixel.B);
        }

        [Fact]
        public void TypingInABox_UpdatesAllOthers_WithClampingFilteringAndStepping()
        {
            var form = Start();
            // Tracing 336699: 51/255 = 0.2 for the decimals; HSL lightness (153+51)/2/255 = 0.4
            // and saturation 102/204 = 0.5; HSV value 153/255 = 0.6 and saturation 102/153 ≈ 67;
            // both hues are 210.
            Find<TextBox>(form, "tbHex").Text = "336699";
            Assert.Equal(new[] { "51", "102", "153" }, Rgb(form));
            Assert.Equal(new[] { "0.2", "0.4", "0.6" }, new[] { Text(form, "tbRedDec"), Text(form, "tbGreDec"), Text(form, "tbBluDec") });
            Assert.Equal(new[] { "210", "50", "40" }, new[] { Text(form, "tbHslHue"), Text(form, "tbHslSat"), Text(form, "tbHslLit") });
            Assert.Equal(new[] { "210", "67", "60" }, new[] { Text(form, "HsvHueInput"), Text(form, "HsvSatInput"), Text(form, "HsvValInput") });
            Assert.Equal("10053171", Text(form, "tbInt"));

            // 300 is past the top of 0 to 255, so the box is rewritten to 255 and red ff flows
            // into the hex.
            Find<TextBox>(form, "RedInput").Text = "300";
            Assert.Equal("255", Text(form, "RedInput"));
            Assert.Equal("ff6699", Text(form, "tbHex"));

            // Up steps green from 102 to 103, which is hex 66 to 67.
            Raise(Find<TextBox>(form, "GreenInput"), "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.Equal("ff6799", Text(form, "tbHex"));

            // A letter is refused by marking the key press handled, so it never reaches the box.
            var letter = new KeyPressEventArgs('x');
            Raise(Find<TextBox>(form, "RedInput"), "OnKeyPress", letter);
            Assert.True(letter.Handled);
        }

        [Fact]
        public void ViewMenu_SwitchesHslAndHsv_AndRestacksTheOptionalRows()
        {
            var form = Start();
            // In HSV view the value option is labelled V.
            MenuItem(form, "viewHsvToolStripMenuItem").PerformClick();
            Assert.True(Find<Panel>(form, "HsvPanel").Visible);
            Assert.False(Find<Panel>(form, "HslPanel").Visible);
            Assert.Equal("V", Find<RadioButton>(form, "ValueOption").Text);

            // The tops and height are taken before hiding the hex row, so the restack can be
            // measured.
            var hexTop = Find<Panel>(form, "HexPanel").Top;
            var bgrTop = Find<Panel>(form, "IntLittlePanel").Top;
            var height = form.ClientSize.Height;
            // Hiding hex unchecks its menu item and moves the IntLittlePanel row up into the hex
            // row's place. It also shrinks the client area by the gap between the two rows' tops.
            MenuItem(form, "viewHexToolStripMenuItem").PerformClick();
            Assert.False(Find<Panel>(form, "HexPanel").Visible);
            Assert.False(MenuItem(form, "viewHexToolStripMenuItem").Checked);
            Assert.Equal(hexTop, Find<Panel>(form, "IntLittlePanel").Top);
            Assert.Equal(height - (bgrTop - hexTop), form.ClientSize.Height);
        }

        [Fact]
        public void SettingsMenu_SetsAlwaysOnTopAndTheBorder_DoubleClicksToo()
        {
            var form = Start();
            // The current colour 336699 is what the border should copy when set from the colour.
            Find<TextBox>(form, "tbHex").Text = "336699";
            var border = Find<Label>(form, "lblBorder");
            // From the fresh settings a double-click gives white, and a later double-click on
            // white gives black, so the border swaps between the two.
            Raise(border, "OnDoubleClick", System.EventArgs.Empty);
            Assert.Equal(Color.White.ToArgb(), border.BackColor.ToArgb());

            MenuItem(form, "tsmSetAlwaysOnTop").PerformClick();
            Assert.False(form.TopMost);
            // The border can take the current colour, or white as a checked menu choice.
            MenuItem(form, "tsmSetBorderColor").PerformClick();
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), border.BackColor.ToArgb());
            MenuItem(form, "tsmSetBorderWhite").PerformClick();
            Assert.Equal(Color.White.ToArgb(), border.BackColor.ToArgb());
            Assert.True(MenuItem(form, "tsmSetBorderWhite").Checked);

            Raise(border, "OnDoubleClick", System.EventArgs.Empty);
            Assert.Equal(Color.Black.ToArgb(), border.BackColor.ToArgb());
            // Double-clicking the sample puts the current colour on the border.
            Raise(Find<Label>(form, "ColorSampleLabel"), "OnDoubleClick", System.EventArgs.Empty);
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), border.BackColor.ToArgb());
        }

        [Fact]
        public void HistoryMenu_ListsEarlierColoursNewestFirst_SelectsThem_AndKeepsThem()
        {
            var form = Start();
            Find<TextBox>(form, "tbHex").Text = "ff0000";
            var strip = Find<PictureBox>(form, "pbVertical");
            // The two presses make 00ff00 and then 0000ff current, as traced in the strip test.
            Raise(strip, "OnMouseDown", Mouse(5, 170));
            Raise(strip, "OnMouseUp", Mouse(5, 170));
            Raise(strip, "OnMouseDown", Mouse(5, 85));
            Raise(strip, "OnMouseUp", Mouse(5, 85));

            var history = MenuItem(form, "tsmHistory");
            // The current colour is not listed; the earlier ones come newest first.
            Assert.Equal(new[] { "00ff00", "ff0000" }, MenuTexts(history));
            // Choosing ff0000 makes it current and pushes the colour it replaced, 0000ff, to the
            // top, while ff0000 itself stays listed.
            history.DropDownItems[1].PerformClick();
            Assert.Equal("ff0000", Text(form, "tbHex"));
            Assert.Equal(new[] { "0000ff", "00ff00", "ff0000" }, MenuTexts(history));
            // A colour taken back shows its own values, not those of its rounded RGB.
            Find<TextBox>(form, "tbHslHue").Text = "15";
            Find<TextBox>(form, "tbHslSat").Text = "33";
            Find<TextBox>(form, "tbHslLit").Text = "10";
            // Moving the hue to 240 pushes the typed HSL colour to the top entry; taking it back
            // must restore hue 15 exactly.
            Raise(strip, "OnMouseDown", Mouse(5, 85));
            Raise(strip, "OnMouseUp", Mouse(5, 85));
            history.DropDownItems[0].PerformClick();
            Assert.Equal("15", Text(form, "tbHslHue"));
            Close(form);

            form = Start();
            // The list comes back after the restart, headed by the strip's hsl(240, 33%, 10%) as
            // 111122 and the typed hsl(15, 33%, 10%) as 221511.
            Assert.Equal(new[] { "111122", "221511", "ff0000", "0000ff", "00ff00" }, MenuTexts(MenuItem(form, "tsmHistory")));
        }

        [Fact]
        public void CopyMenu_PutsTheFormattedColourOnTheClipboard()
        {
            var form = Start();
            // 336699 formats as #336699, rgb(51, 102, 153) and hsl(210, 50%, 40%), followed by a
            // separator and the editor item.
            Find<TextBox>(form, "tbHex").Text = "336699";
            var copy = MenuItem(form, "tsmCopy");
            Assert.Equal(new[] { "#336699", "rgb(51, 102, 153)", "hsl(210, 50%, 40%)", "", "Edit formats" }, MenuTexts(copy));

            // Clicking a format item copies its shown text.
            copy.DropDownItems[1].PerformClick();
            Assert.Equal("rgb(51, 102, 153)", Clipboard.GetText());
        }

        [Fact]
        public void FormatEditor_AddsEditsMovesAndDeletes_AndTheListIsKept()
        {
            var form = Start();
            Find<TextBox>(form, "tbHex").Text = "336699";
            var copy = MenuItem(form, "tsmCopy");
            // Filled inside the tick, so the preview can be checked once the dialog has returned.
            string preview = null;

            // The editor is modal: it is driven from a timer while its dialog runs.
            var timer = new Timer { Interval = 50 };
            // Each tick looks for the open editor; until it shows, the handler returns and waits
            // for the next tick.
            timer.Tick += (sender, e) =>
            {
                var editor = Application.OpenForms.OfType<EditFormat>().FirstOrDefault();
                if (editor == null)
                    return;

                // Stopped first, so a later tick cannot drive the editor a second time while it is
                // still open.
                timer.Stop();
                // The new entry is added after the three formats; Up moves it above hsl, and
                // deleting index 0 removes #336699, leaving rgb, the new format, hsl.
                Find<Button>(editor, "btnAddNew").PerformClick();
                Find<TextBox>(editor, "txtFormat").Text = "c {bgr} ";
                // The preview is read while the editor is open, and the value it must show is
                // asserted after the dialog returns.
                preview = Find<Label>(editor, "lblPreviewDisp").Text;
                Find<Button>(editor, "btnUp").PerformClick();
                Find<ListBox>(editor, "lbFormats").SelectedIndex = 0;
                Find<Button>(editor, "btnDelete").PerformClick();
                Find<Button>(editor, "btnDone").PerformClick();
            };
            timer.Start();
            // The last copy item opens the editor, and this call returns only after Done closes
            // it.
            copy.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();

            Assert.Equal("c 14639136", preview);
            // In the menu, {bgr} fills in as the same 10053171 that the int box shows for 336699.
            var expected = new[] { "rgb(51, 102, 153)", "c 10053171", "hsl(210, 50%, 40%)", "", "Edit formats" };
            Assert.Equal(expected, MenuTexts(copy));
            // The saved settings must hold the new format under F2.
            Assert.Contains("F2=c {bgr}", SettingsText);
            Close(form);

            // A fresh start must rebuild the same copy menu from the saved formats.
            Assert.Equal(expected, MenuTexts(MenuItem(Start(), "tsmCopy")));
        }

        [Fact]
        public void LanguageMenu_ChangesEveryTextAtOnce_AndTheChoiceIsKept()
        {
            var form = Start();
            // Choosing hu must relabel the title, the menus, the editor item and the language menu
            // itself without a restart.
            MenuItem(form, "hu").PerformClick();
            Assert.Equal("Színválasztó", form.Text);
            Assert.Equal("Másolás", MenuItem(form, "tsmCopy").Text);
            Assert.Equal("Formátumok szerkesztése", MenuItem(form, "tsmCopy").DropDownItems.Cast<ToolStripItem>().Last().Text);
            Assert.Equal("Nyelv", MenuItem(form, "hu").OwnerItem.Text);
            Close(form);

            // A new manager reads the stored language code back.
            Assert.Equal("hu", NewManager().Strings.LanguageCode);
        }
    }
}
