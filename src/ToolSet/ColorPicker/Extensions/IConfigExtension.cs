/*
 * Typed getters and setters for the color picker's settings, written as extension methods over an
 * IConfig store. Each value lives under one of four section names and a key name held in the
 * nested constant classes, and each getter supplies a default for when nothing is stored. History
 * entries and custom formats are stored as numbered keys starting at 1 and are read back lazily by
 * iterators, so the store is only queried as the caller enumerates. Colors are written through
 * ColorHsl.Serialize and ColorRgb32.ToHex and are parsed back by their string constructors.
 */
using System.Drawing;
using System.Collections.Generic;
using TorroLor.Common.Config;
using ToolSet.ColorPicker.Structs;
using ToolSet.ColorPicker.Enums;

namespace ToolSet.ColorPicker.Extensions
{
    public static class IConfigExtension
    {
        private static class Key
        {
            public static class General
            {
                public const string LastColor = "LastColor";
                public const string AlwaysOnTop = "AlwaysOnTop";
                public const string ColorSampling = "ColorSampling";
                public const string Channel = "Channel";
                public const string BorderColor = "BorderColor";
            }

            public static class History
            {
                /// <summary>
                /// Formatted with a 1-based index, giving keys H1, H2 and so on; CustomFormats uses
                /// the same pattern with F.
                /// </summary>
                public const string Item = "H{0}";
            }

            public static class CustomFormats
            {
                public const string Item = "F{0}";
            }

            public static class View
            {
                public const string HslMode = "HslMode";
                public const string ShowHex = "ShowHex";
                public const string ShowIntLittle = "ShowIntLittle";
            }
        }

        private static class Section
        {
            public const string General = "General";
            public const string History = "History";
            public const string CustomFormats = "CustomFormats";
            public const string View = "View";
        }

        public static ColorHsl GetLastColor(this IConfig config)
        {
            // When nothing is stored, the default string goes through the same ColorHsl
            // constructor as a value written by SetLastColor.
            return new ColorHsl(config.ReadString(Section.General, Key.General.LastColor, "hsl/0/1/1"));
        }

        public static void SetLastColor(this IConfig config, ColorHsl color)
        {
            config.WriteString(Section.General, Key.General.LastColor, color.Serialize());
        }

        public static bool GetAlwaysOnTop(this IConfig config)
        {
            return config.ReadBool(Section.General, Key.General.AlwaysOnTop, true);
        }

        public static void SetAlwaysOnTop(this IConfig config, bool alwaysOnTop)
        {
            config.WriteBool(Section.General, Key.General.AlwaysOnTop, alwaysOnTop);
        }

        public static bool GetColorSampling(this IConfig config)
        {
            return config.ReadBool(Section.General, Key.General.ColorSampling, true);
        }

        public static void SetColorSampling(this IConfig config, bool colorSampling)
        {
            config.WriteBool(Section.General, Key.General.ColorSampling, colorSampling);
        }

        public static VerticalChannel GetChannel(this IConfig config)
        {
            // The mode is read first because saturation and lightness/value names are mapped to
            // the current mode's counterpart: a stored HsvValue with HSL mode on returns
            // HslLightness. Red, Green and Blue come back unchanged, while a hue name or an empty
            // or unknown string falls through to the current mode's hue.
            bool hslMode = config.GetHslMode();
            switch (config.ReadString(Section.General, Key.General.Channel, ""))
            {
                case nameof(VerticalChannel.Red): return VerticalChannel.Red;
                case nameof(VerticalChannel.Green): return VerticalChannel.Green;
                case nameof(VerticalChannel.Blue): return VerticalChannel.Blue;
                case nameof(VerticalChannel.HslSaturation):
                case nameof(VerticalChannel.HsvSaturation):
                    return hslMode ? VerticalChannel.HslSaturation : VerticalChannel.HsvSaturation;
                case nameof(VerticalChannel.HslLightness):
                case nameof(VerticalChannel.HsvValue):
                    return hslMode ? VerticalChannel.HslLightness : VerticalChannel.HsvValue;
            }
            return hslMode ? VerticalChannel.HslHue : VerticalChannel.HsvHue;
        }

        public static void SetChannel(this IConfig config, VerticalChannel channel)
        {
            // Stores the member name, which GetChannel matches through nameof, so renaming a
            // VerticalChannel member orphans saved values.
            config.WriteString(Section.General, Key.General.Channel, channel.ToString());
        }

        public static Color GetBorderColor(this IConfig config)
        {
            // The default hex string is parsed by the same ColorRgb32 constructor as values that
            // SetBorderColor writes through ToHex.
            return new ColorRgb32(config.ReadString(Section.General, Key.General.BorderColor, "000000")).ToColor();
        }

        public static void SetBorderColor(this IConfig config, Color color)
        {
            config.WriteString(Section.General, Key.General.BorderColor, new ColorRgb32(color).ToHex());
        }

        public static IEnumerable<ColorHsl> GetHistory(this IConfig config, int itemLimit)
        {
            // Reads keys H1 through H{itemLimit}; blank entries are skipped rather than ending the
            // loop, so a gap does not hide later items, and a limit of zero or less yields
            // nothing.
            for (int i = 1; i <= itemLimit; i++)
            {
                string text = config.ReadString(Section.History, string.Format(Key.History.Item, i), "");
                if (!string.IsNullOrWhiteSpace(text))
                    yield return new ColorHsl(text);
            }
        }

        public static void SetHistory(this IConfig config, IList<ColorHsl> list)
        {
            // Writes list[i] to key H(i+1), matching GetHistory's 1-based numbering; an empty list
            // writes nothing.
            for (int i = 0; i < list.Count; i++)
            {
                config.WriteString(Section.History, string.Format(Key.History.Item, i + 1), list[i].Serialize());
            }
        }

        public static IEnumerable<string> GetCustomFormats(this IConfig config)
        {
            // There is no upper bound: reading goes on until the first missing or whitespace-only
            // entry, so formats must be stored without gaps, and each yielded value is trimmed.
            for (int i = 1; ; i++)
            {
                string text = config.ReadString(Section.CustomFormats, string.Format(Key.CustomFormats.Item, i), null);
                if (string.IsNullOrWhiteSpace(text))
                    yield break;
                yield return text.Trim();
            }
        }

        public static void SetCustomFormats(this IConfig config, IEnumerable<string> list)
        {
            int i = 1;
            foreach (string item in list)
            {
                config.WriteString(Section.CustomFormats, string.Format(Key.CustomFormats.Item, i), item);
                i++;
            }
            // After the loop above, i is one past the last written key; each following key that
            // still reads back non-null is then written null, so with five stored formats replaced
            // by three, F4 and F5 are written null.
            while (config.ReadString(Section.CustomFormats, string.Format(Key.CustomFormats.Item, i), null) != null)
            {
                config.WriteString(Section.CustomFormats, string.Format(Key.CustomFormats.Item, i), null);
                i++;
            }
        }

        public static bool GetHslMode(this IConfig config)
        {
            // All three View flags default to true when unset, as do AlwaysOnTop and
            // ColorSampling.
            return config.ReadBool(Section.View, Key.View.HslMode, true);
        }

        public static void SetHslMode(this IConfig config, bool hslMode)
        {
            config.WriteBool(Section.View, Key.View.HslMode, hslMode);
        }

        public static bool GetShowHex(this IConfig config)
        {
            return config.ReadBool(Section.View, Key.View.ShowHex, true);
        }

        public static void SetShowHex(this IConfig config, bool showHex)
        {
            config.WriteBool(Section.View, Key.View.ShowHex, showHex);
        }

        public static bool GetShowIntLittle(this IConfig config)
        {
            return config.ReadBool(Section.View, Key.View.ShowIntLittle, true);
        }

        public static void SetShowIntLittle(this IConfig config, bool showIntLittle)
        {
            config.WriteBool(Section.View, Key.View.ShowIntLittle, showIntLittle);
        }
    }
}
