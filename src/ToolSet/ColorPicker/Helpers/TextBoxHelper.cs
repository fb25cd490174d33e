/*
 * Behaviour add-ons for Windows Forms text boxes that hold color values: select-all on focus,
 * arrow-key stepping for integers, and input filters for integer, decimal and hex boxes. The
 * KeyPress filters have the event-handler signature and reject a character by setting Handled,
 * which also plays a beep. The TextChanged methods run after an edit, clearing text that no longer
 * parses and clamping numbers to the given range, so anything the keystroke screen lets through,
 * such as a second dot, is corrected there.
 */
using System;
using System.Globalization;
using System.Media;
using System.Windows.Forms;
using ToolSet.ColorPicker.Extensions;

namespace ToolSet.ColorPicker.Helpers
{
    public static class TextBoxHelper
    {
        public static void WireSelectAllOnFocus(this TextBox textBox)
        {
            // Shared by the three handlers below through closure capture, one flag per wired text
            // box.
            bool isFocused = false;
            textBox.GotFocus += (sender, e) =>
            {
                // A button still being down means focus came from a click, and that case is left
                // to the MouseUp handler.
                if (Control.MouseButtons == MouseButtons.None) // if tabbing
                {
                    textBox.SelectAll();
                    isFocused = true;
                }
            };
            textBox.Leave += (sender, e) =>
            {
                isFocused = false;
            };
            textBox.MouseUp += (sender, e) =>
            {
                // Only the first mouse-up after focus selects all, and only if the click did not
                // drag out a selection; later clicks place the caret normally until Leave resets
                // the flag.
                if (!isFocused)
                {
                    isFocused = true;
                    if (textBox.SelectionLength == 0)
                        textBox.SelectAll();
                }
            };
        }

        public static void KeyDown_IntStepEvent(TextBox textBox, KeyEventArgs e, int max)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Unparsable or empty text counts as 0, so Up on an empty box gives "1"; the lower
                // bound is fixed at 0, not a caller-supplied minimum.
                int value = ParseHelper.ParseInt(textBox.Text);
                if (e.KeyCode == Keys.Down)
                {
                    if (value > 0)
                        textBox.Text = (value - 1).ToString();
                }
                else
                {
                    if (value < max)
                        textBox.Text = (value + 1).ToString();
                }
                // Selection and Handled are set even at a bound, so an arrow key never moves the
                // caret.
                textBox.SelectAll();
                e.Handled = true;
            }
        }

        public static class InputFilters
        {
            public static void IntKeyPress(object sender, KeyPressEventArgs e)
            {
                // A paste goes through only if the whole clipboard text is digits; Ctrl+A, Ctrl+C
                // and Backspace pass, and every other control character is blocked.
                if (e.KeyChar == Enums.KeyChars.Paste)
                {
                    string clipboard = Clipboard.GetData(DataFormats.Text) as string;
                    if (clipboard == null || !clipboard.IsIntegerNumber())
                        e.Handled = true;
                }
                else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Enums.KeyChars.Copy && e.KeyChar != Enums.KeyChars.Backspace
                && e.KeyChar != Enums.KeyChars.SelectAll)
                    e.Handled = true;

                if (e.Handled)
                    SystemSounds.Beep.Play();
            }

            public static void DoubleKeyPress(object sender, KeyPressEventArgs e)
            {
                // A typed comma is rewritten to a dot before the checks, so it is inserted as '.';
                // pasted text gets no such rewrite and is rejected if it holds a comma.
                if (e.KeyChar == ',')
                    e.KeyChar = '.';

                if (e.KeyChar == Enums.KeyChars.Paste)
                {
                    string clipboard = Clipboard.GetData(DataFormats.Text) as string;
                    if (clipboard == null || !clipboard.IsDecimalNumber())
                        e.Handled = true;
                }
                else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Enums.KeyChars.Copy && e.KeyChar != Enums.KeyChars.Backspace
                    && e.KeyChar != Enums.KeyChars.SelectAll && e.KeyChar != '.')
                    e.Handled = true;

                if (e.Handled)
                    SystemSounds.Beep.Play();
            }

            public static void HexKeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == Enums.KeyChars.Paste)
                {
                    // The paste is always suppressed and redone by hand so that a leading '#' can
                    // be dropped and MaxLength checked; on success the method returns before the
                    // beep.
                    e.Handled = true;
                    string clipboard = (Clipboard.GetData(DataFormats.Text) as string)?.Trim();
                    if (clipboard != null)
                    {
                        TextBox textBox = (TextBox)sender;

                        if (clipboard.Length >= 1 && clipboard.StartsWith("#"))
                            clipboard = clipboard.Substring(1);

                        if (clipboard.IsHex())
                        {
                            TryPaste(textBox, clipboard);
                            return;
                        }
                    }
                }
                else
                {
                    if (!e.KeyChar.IsHex() && e.KeyChar != Enums.KeyChars.Copy && e.KeyChar != Enums.KeyChars.Backspace
                        && e.KeyChar != Enums.KeyChars.SelectAll)
                        e.Handled = true;
                }

                if (e.Handled)
                    SystemSounds.Beep.Play();
            }

            private static void TryPaste(TextBox textBox, string text)
            {
                // Length after replacing the selection: with text "ABCDEF", two characters
                // selected and "123" pasted, 6 - 2 + 3 = 7, which beeps if MaxLength is 6.
                if (textBox.Text.Length - textBox.SelectionLength + text.Length > textBox.MaxLength)
                {
                    SystemSounds.Beep.Play();
                    return;
                }

                textBox.SelectedText = text;
            }

            public static void IntTextChanged(TextBox textBox, int min, int max)
            {
                // Empty text is left alone so the user can clear the box while typing; text beyond
                // the int range fails the parse below and is cleared.
                if (textBox.Text == "")
                    return;

                if (!int.TryParse(textBox.Text, out int value))
                {
                    textBox.Text = "";
                    return;
                }

                int oldSelectionStart = textBox.SelectionStart;
                if (value < min)
                {
                    // Setting Text resets the caret, so the old position is restored; the rewrite
                    // raises TextChanged again, which then finds the bound in range.
                    textBox.Text = min.ToString();
                    textBox.SelectionStart = oldSelectionStart;
                }
                else if (value > max)
                {
                    textBox.Text = max.ToString();
                    textBox.SelectionStart = oldSelectionStart;
                }
            }

            public static void DoubleTextChanged(TextBox textBox, int decimalPlaces, double min, double max)
            {
                if (textBox.Text == "")
                    return;

                // TryParseDouble treats a lone '.' as 0, so a number started with a dot is kept;
                // text that fails, such as "1.2.", is cleared.
                double? value = ParseHelper.TryParseDouble(textBox.Text);
                if (!value.HasValue)
                {
                    textBox.Text = "";
                    return;
                }

                int oldSelectionStart = textBox.SelectionStart;
                if (value < min)
                {
                    // Only an out-of-range value is replaced, by the bound rounded to
                    // decimalPlaces in invariant format; an in-range value keeps all its typed
                    // digits.
                    textBox.Text = Math.Round(min, decimalPlaces).ToString(CultureInfo.InvariantCulture);
                    textBox.SelectionStart = oldSelectionStart;
                }
                else if (value > max)
                {
                    textBox.Text = Math.Round(max, decimalPlaces).ToString(CultureInfo.InvariantCulture);
                    textBox.SelectionStart = oldSelectionStart;
                }
            }

            public static void HexTextChanged(TextBox textBox)
            {
                string text = textBox.Text;
                if (text != "")
                {
                    // Every '#' is stripped, so "#FF00" becomes "FF00"; the box is rewritten only
                    // when something was removed, and the caret position is kept.
                    text = text.Replace("#", "");
                    if (!text.IsHex())
                    {
                        textBox.Text = "";
                        return;
                    }

                    if (text != textBox.Text)
                    {
                        int oldSelectionStart = textBox.SelectionStart;
                        textBox.Text = text;
                        textBox.SelectionStart = oldSelectionStart;
                    }
                }
            }
        }
    }
}
