using System.Linq;
using System.Windows.Forms;
using ToolSet.ColorPicker.Controllers;
using ToolSet.ColorPicker.Structs;
using TorroLor.Common.Localization;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// The rules behind the History and Copy menus and the language strings.
    /// </summary>
    public class ControllerTests : AppTest
    {
        [Fact]
        public void History_KeepsTenColoursNewestFirst_WithoutRepeats()
        {
            var menu = new ToolStripMenuItem();
            var history = new ColorHistory(NewManager().Config, menu, 12);
            // Reds 0 to 11 leave 11 down to 2. Adding 5 again moves it to the top without a
            // repeat, and nothing else drops out.
            for (var i = 0; i < 12; i++)
                history.AddColor(new ColorRgb32(i, 0, 0).ToHsl());
            history.AddColor(new ColorRgb32(5, 0, 0).ToHsl());

            var expected = new[] { 5, 11, 10, 9, 8, 7, 6, 4, 3, 2 }.Select(r => new ColorRgb32(r, 0, 0).ToHex());
            Assert.Equal(expected, menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            // The swatch keeps the size passed in, unscaled.
            Assert.Equal(new System.Drawing.Size(12, 12), menu.DropDownItems[0].Image.Size);
        }

        [Fact]
        public void FormatColor_ReplacesEveryCode_AndKeepsOtherText()
        {
            var copyFormats = new CopyFormats(new Form(), new ToolStripMenuItem(), NewManager());
            // Separators are skipped. The joined codes follow the order of
            // SupportedSubstituteItems.
            var codes = string.Join(" ", copyFormats.SupportedSubstituteItems.Where(item => !item.Separator).Select(item => item.Item));

            Assert.Equal("{hex} {r} {g} {b} {rd} {gd} {bd} {hslh} {hsls} {hsll} {hsvh} {hsvs} {hsvv} {bgr}", codes);
            // 336699 in every code. The '&' and the unknown "{x}" stay as written.
            Assert.Equal("336699 51 102 153 0.2 0.4 0.6 210 50 40 210 67 60 10053171 & {x}",
                copyFormats.FormatColor(codes + " & {x}", new ColorRgb32("336699").ToHsl()));
        }

        [Fact]
        public void Strings_MissingKeyAndBadFormat_ShowTheKey()
        {
            var strings = new StringDictionary("en");
            // "{1}" has no matching argument when Get passes one, so the key is shown instead.
            strings.Add("bad", "{1}");
            Assert.Equal("[nothing]", strings["nothing"]);
            Assert.Equal("[nothing]", strings.Get("nothing", "a"));
            Assert.StartsWith("[bad](", strings.Get("bad", "a"));
            Assert.Equal("Color Picker", strings["gAppTitle"]);
        }

        [Fact]
        public void LanguageFiles_HoldTheSameKeys()
        {
            var english = new StringDictionary("en");
            var hungarian = new StringDictionary("hu");
            // Reads the private _strings field by name, so renaming that field breaks this test.
            var keys = typeof(StringDictionary).GetField("_strings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var englishKeys = ((System.Collections.Generic.Dictionary<string, string>)keys.GetValue(english)).Keys;
            var hungarianKeys = ((System.Collections.Generic.Dictionary<string, string>)keys.GetValue(hungarian)).Keys;
            Assert.Equal(englishKeys.OrderBy(k => k), hungarianKeys.OrderBy(k => k));
            Assert.Equal("Magyar", hungarian.DisplayName);
        }
    }
}
