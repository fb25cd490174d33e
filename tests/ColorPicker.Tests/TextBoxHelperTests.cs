/*
 * Exercises TextBoxHelper's static filters and stepping directly, on bare TextBoxes and key event
 * arguments without a running form. Text-changed filters rewrite the box text, and key-press
 * filters reject characters by setting Handled. Paste handling reads the real clipboard.
 */
using System.Windows.Forms;
using ToolSet.ColorPicker.Helpers;
using Xunit;
using Filters = ToolSet.ColorPicker.Helpers.TextBoxHelper.InputFilters;

namespace ColorPicker.Tests
{
    /// <summary>
    /// The key filters, text clamping, paste rules and stepping of the input boxes.
    /// </summary>
    public class TextBoxHelperTests
    {
        /// <summary>
        /// MaxLength defaults to the TextBox maximum, so only the paste test limits length.
        /// </summary>
        private static TextBox Box(string text, int maxLength = 32767) => new TextBox { MaxLength = maxLength, Text = text };

        [Theory]
        [InlineData("", "")]
        [InlineData("abc", "")]
        [InlineData("300", "255")]
        [InlineData("-5", "0")]
        [InlineData("42", "42")]
        public void IntText_IsClearedOrClamped(string typed, string expected)
        {
            var box = Box(typed);
            // Empty and non-numeric text clear the box; numbers are clamped into 0 to 255, so 300
            // becomes 255 and -5 becomes 0.
            Filters.IntTextChanged(box, 0, 255);
            Assert.Equal(expected, box.Text);
        }

        [Theory]
        [InlineData(".", ".")]
        [InlineData("1.5", "1")]
        [InlineData("x", "")]
        [InlineData("0.25", "0.25")]
        public void DoubleText_IsClearedOrClamped(string typed, string expected)
        {
            var box = Box(typed);
            // A lone point stays so a decimal can still be typed, while 1.5 lies above the maximum
            // 1 and becomes 1.
            Filters.DoubleTextChanged(box, 3, 0, 1);
            Assert.Equal(expected, box.Text);
        }

        [Theory]
        [InlineData("#a#b", "ab")]
        [InlineData("xyz", "")]
        public void HexText_DropsHashesAndClearsOtherText(string typed, string expected)
        {
            var box = Box(typed);
            Filters.HexTextChanged(box);
            Assert.Equal(expected, box.Text);
        }

        [Theory]
        [InlineData('5', false, false, false)]
        [InlineData('x', true, true, true)]
        [InlineData('b', true, true, false)]
        [InlineData('.', true, false, true)]
        [InlineData((char)8, false, false, false)]
        [InlineData((char)1, false, false, false)]
        public void KeyFilters_RejectOtherCharacters(char key, bool intRejects, bool doubleRejects, bool hexRejects)
        {
            // Digits pass every filter, 'b' passes only hex, and '.' passes only the decimal
            // filter; characters 8 and 1, backspace and Ctrl+A, pass all three.
            var e = new KeyPressEventArgs(key);
            Filters.IntKeyPress(null, e);
            Assert.Equal(intRejects, e.Handled);
            e = new KeyPressEventArgs(key);
            Filters.DoubleKeyPress(null, e);
            Assert.Equal(doubleRejects, e.Handled);
            e = new KeyPressEventArgs(key);
            Filters.HexKeyPress(null, e);
            Assert.Equal(hexRejects, e.Handled);
        }

        [Fact]
        public void DoubleKeyFilter_TurnsACommaIntoAPoint()
        {
            var e = new KeyPressEventArgs(',');
            // The comma is rewritten to a point and let through, so either separator types as a
            // point.
            Filters.DoubleKeyPress(null, e);
            Assert.Equal('.', e.KeyChar);
            Assert.False(e.Handled);
        }

        [Fact]
        public void Paste_TakesOnlyFittingText_AndHexDropsTheHash()
        {
            // Character 22 is the Ctrl+V control code, which the filters treat as a paste.
            var paste = (char)22;
            Clipboard.SetText("12a");
            var e = new KeyPressEventArgs(paste);
            // 12a is not a whole number, so the int filter refuses the whole paste.
            Filters.IntKeyPress(null, e);
            Assert.True(e.Handled);

            Clipboard.SetText(" #ABCDEF ");
            var hex = Box("", 6);
            // The surrounding spaces and the hash are dropped, so six hex digits fit the
            // six-character box.
            Filters.HexKeyPress(hex, new KeyPressEventArgs(paste));
            Assert.Equal("ABCDEF", hex.Text);

            // With 12 already present and nothing selected, six more digits would pass the
            // MaxLength of 6, so the box is left as it was.
            hex = Box("12", 6);
            hex.SelectionLength = 0;
            Filters.HexKeyPress(hex, new KeyPressEventArgs(paste));
            Assert.Equal("12", hex.Text);
        }

        [Theory]
        [InlineData("5", Keys.Up, "6")]
        [InlineData("5", Keys.Down, "4")]
        [InlineData("100", Keys.Up, "100")]
        [InlineData("0", Keys.Down, "0")]
        [InlineData("5", Keys.Left, "5")]
        public void UpAndDown_StepWithinZeroToMax(string text, Keys key, string expected)
        {
            var box = Box(text);
            var e = new KeyEventArgs(key);
            // Up adds one and Down subtracts one, within 0 to 100; any other key is left
            // unhandled.
            TextBoxHelper.KeyDown_IntStepEvent(box, e, 100);
            Assert.Equal(expected, box.Text);
            Assert.Equal(key != Keys.Left, e.Handled);
        }
    }
}
