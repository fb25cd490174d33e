/*
 * Checks that holding Ctrl+Shift samples the screen colour under the pointer. A borderless 80 by
 * 80 form of a known colour is shown at the screen origin with the pointer moved inside it.
 * xdotool then presses and releases the keys, and each wait pumps the message loop so the picker
 * can react. The last test reads a pixel of that form directly through ScreenSampler.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolSet.ColorPicker.Controllers;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// Screen sampling: the keys are held through xdotool on the test's own X display.
    /// </summary>
    public class SamplingTests : AppTest
    {
        private static Form ShowColour(Color color)
        {
            var target = new Form { BackColor = color, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 80, 80) };
            target.Show();
            Cursor.Position = new Point(40, 40);
            Wait(300);
            return target;
        }

        private static void Keys(string action)
        {
            // The keys go through an external process on the display, so the wait after it gives
            // the picker time to see the change.
            Process.Start("xdotool", action + " ctrl shift").WaitForExit();
            Wait(300);
        }

        private static void Wait(int milliseconds)
        {
            // Pumps messages in 10 ms slices instead of sleeping once, because the form's events
            // run on this same thread; 300 ms is 30 slices.
            for (var waited = 0; waited < milliseconds; waited += 10)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void HoldingCtrlShift_TakesTheColourUnderTheMouse_UntilReleasedOrDisabled()
        {
            var form = Start();
            var target = ShowColour(Color.FromArgb(0x12, 0x34, 0x56));
            var enableSampling = MenuItem(form, "tsmEnableSampling");
            enableSampling.PerformClick();

            // With sampling enabled, held keys track the target as it changes colour; after
            // release, a new colour is not taken.
            Keys("keydown");
            Assert.Equal("123456", Text(form, "tbHex"));
            Recolour(target, 0x65, 0x43, 0x21);
            Assert.Equal("654321", Text(form, "tbHex"));
            Keys("keyup");
            Recolour(target, 0xaa, 0xbb, 0xcc);
            Assert.Equal("654321", Text(form, "tbHex"));

            Keys("keydown");
            Assert.Equal("aabbcc", Text(form, "tbHex"));
            // Turning sampling off while the keys are held stops tracking, and a fresh press
            // afterwards still takes nothing.
            enableSampling.PerformClick();
            Recolour(target, 0x11, 0x11, 0x11);
            Assert.Equal("aabbcc", Text(form, "tbHex"));
            Keys("keyup");
            Keys("keydown");
            Assert.Equal("aabbcc", Text(form, "tbHex"));
            Keys("keyup");
        }

        private static void Recolour(Form target, int r, int g, int b)
        {
            target.BackColor = Color.FromArgb(r, g, b);
            Wait(300);
        }

        [Fact]
        public void GetSample_ReadsTheScreenPixel()
        {
            ShowColour(Color.FromArgb(0xab, 0xcd, 0xef));
            // The point (10, 70) lies inside the 80 by 80 target.
            Assert.Equal("abcdef", new ScreenSampler().GetSample(new Point(10, 70)).ToHex());
        }
    }
}
