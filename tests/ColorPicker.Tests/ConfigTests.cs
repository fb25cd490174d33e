using System;
using System.IO;
using System.Linq;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Extensions;
using TorroLor.Common.Config;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// settings.ini through ConfigIni and the program's IConfigExtension.
    /// </summary>
    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. Dispose deletes it after each test.
        /// </summary>
        private readonly string _path = Path.GetTempFileName();

        public void Dispose() => File.Delete(_path);

        [Fact]
        public void Reads_GiveTheDefault_WhenAbsentOrUnparsable()
        {
            // "stray=1" comes before any header, so it is dropped, as the read from section ""
            // confirms.
            File.WriteAllText(_path, "stray=1\n[General]\nNumber = 42\nWord=abc\nFlag=maybe\n");
            var config = new ConfigIni(_path);
            Assert.Equal(42, config.ReadInt("general", "number"));
            // "abc" does not parse, so the given default 7 comes back.
            Assert.Equal(7, config.ReadInt("General", "Word", 7));
            // "maybe" is not a bool, so the default true comes back.
            Assert.True(config.ReadBool("General", "Flag", true));
            Assert.Equal("none", config.ReadString("Other", "Number", "none"));
            Assert.Equal("none", config.ReadString("", "stray", "none"));
        }

        [Fact]
        public void Writes_AreSavedAtOnce_AndNullRemovesTheKey()
        {
            var config = new ConfigIni(_path);
            config.WriteInt("A", "Int", -3);
            config.WriteBool("A", "Bool", true);
            // A value holding "=" survives, because only the first "=" separates key and value.
            config.WriteString("B", "Text", "x = y");
            config.WriteString("B", "Gone", "1");
            config.WriteString("B", "Gone", null);

            var read = new ConfigIni(_path);
            Assert.Equal(-3, read.ReadInt("A", "Int"));
            Assert.True(read.ReadBool("A", "Bool"));
            Assert.Equal("x = y", read.ReadString("B", "Text"));
            // The null default shows the key is absent, not merely empty.
            Assert.Null(read.ReadString("B", "Gone", null));
        }

        [Fact]
        public void CustomFormats_AShorterListClearsTheStaleSlots()
        {
            var config = new ConfigIni(_path);
            config.SetCustomFormats(new[] { "a", "b", "c" });
            config.SetCustomFormats(new[] { "z" });
            Assert.Equal(new[] { "z" }, new ConfigIni(_path).GetCustomFormats());
            // No F2 in the file shows the old slots were removed, not just left blank.
            Assert.DoesNotContain("F2", File.ReadAllText(_path));
        }

        [Fact]
        public void History_SkipsGapsAndBlankSlots()
        {
            // The blank H2 and the missing H3 are skipped. H11 is past the limit of 10.
            File.WriteAllText(_path, "[History]\nH1=hsl/10/1/0.5\nH2=\nH4=hsl/40/1/0.5\nH11=hsl/110/1/0.5\n");
            var hues = new ConfigIni(_path).GetHistory(10).Select(color => color.Hue);
            Assert.Equal(new[] { 10d, 40 }, hues);
        }

        [Fact]
        public void Channel_FollowsTheStoredViewMode()
        {
            var config = new ConfigIni(_path);
            // A saturation stored in HSL mode reads back as HSV saturation once the mode is HSV.
            // An unknown name reads as HsvHue.
            config.SetChannel(VerticalChannel.HslSaturation);
            config.SetHslMode(false);
            Assert.Equal(VerticalChannel.HsvSaturation, config.GetChannel());
            config.SetChannel(VerticalChannel.Blue);
            Assert.Equal(VerticalChannel.Blue, config.GetChannel());
            config.WriteString("General", "Channel", "Purple");
            Assert.Equal(VerticalChannel.HsvHue, config.GetChannel());
        }

    }
}
