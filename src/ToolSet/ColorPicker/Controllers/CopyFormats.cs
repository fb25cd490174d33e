using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Forms;
using ToolSet.ColorPicker.Models;
using ToolSet.ColorPicker.Structs;
using TorroLor.Common;

namespace ToolSet.ColorPicker.Controllers
{
    /// <summary>
    /// The Copy menu: the current colour in each stored format, and the entry that opens the
    /// format editor.
    /// </summary>
    public class CopyFormats
    {
        /// <summary>
        /// Used only when no custom formats are stored.
        /// </summary>
        private static readonly string[] DefaultFormats = { "#{hex}", "rgb({r}, {g}, {b})", "hsl({hslh}, {hsls}%, {hsll}%)" };

        private readonly Form _owner;
        private readonly ToolStripMenuItem _menu;
        private readonly GenericManager _manager;
        private ColorHsl _color;

        public readonly FormatItem[] SupportedSubstituteItems =
        {
            new FormatItem("{hex}", "fmSubHex"),
            new FormatItem("-"),
            new FormatItem("{r}", "fmSubRed"),
            new FormatItem("{g}", "fmSubGreen"),
            new FormatItem("{b}", "fmSubBlue"),
            new FormatItem("-"),
            new FormatItem("{rd}", "fmSubRedDec"),
            new FormatItem("{gd}", "fmSubGreenDec"),
            new FormatItem("{bd}", "fmSubBlueDec"),
            new FormatItem("-"),
            new FormatItem("{hslh}", "fmSubHslHue"),
            new FormatItem("{hsls}", "fmSubHslSat"),
            new FormatItem("{hsll}", "fmSubHslLit"),
            new FormatItem("-"),
            new FormatItem("{hsvh}", "fmSubHsvHue"),
            new FormatItem("{hsvs}", "fmSubHsvSat"),
            new FormatItem("{hsvv}", "fmSubHsvVal"),
            new FormatItem("-"),
            new FormatItem("{bgr}", "fmSubBgr")
        };

        public List<CopyItem> Items { get; }
        public ToolStripMenuItem EditMenuItem { get; } = new ToolStripMenuItem();

        public event EventHandler ListChanged;

        public CopyFormats(Form owner, ToolStripMenuItem menu, GenericManager manager)
        {
            _owner = owner;
            _menu = menu;
            _manager = manager;

            var formats = manager.Config.GetCustomFormats().ToList();
            // An empty stored list gives the defaults, so a list emptied in the editor comes back
            // as the defaults on the next start.
            Items = (formats.Any() ? formats : DefaultFormats.ToList()).Select(format => new CopyItem(format)).ToList();
            EditMenuItem.Click += EditMenuItem_Click;
            RebuildMenu();
        }

        public void Update(ColorHsl color)
        {
            _color = color;
            // ToolStrip text treats '&' as a mnemonic marker, so only the menu text is escaped.
            // The clipboard text is not.
            foreach (var item in Items)
                item.MenuItem.Text = FormatColor(item.Format, color).EscapeAmpersand();
        }

        /// <summary>
        /// Replaces each substitution code with the colour's value, written as the main window's
        /// boxes show it; all other text stays.
        /// </summary>
        public string FormatColor(string format, ColorHsl color)
        {
            var rgb = color.ToRgb32();
            var hsv = color.ToHsv();
            // Each code ends in '}', so "{r}" never matches inside "{rd}" and the order of the
            // calls does not matter. For 336699: {rd} is 51/255 = 0.2 and {bgr} is 10053171.
            // Decimals are written with the invariant culture, so they always use a point.
            return format
                .Replace("{hex}", rgb.ToHex())
                .Replace("{r}", rgb.R.ToString())
                .Replace("{g}", rgb.G.ToString())
                .Replace("{b}", rgb.B.ToString())
                .Replace("{rd}", Math.Round(rgb.R / 255d, 3).ToString(CultureInfo.InvariantCulture))
                .Replace("{gd}", Math.Round(rgb.G / 255d, 3).ToString(CultureInfo.InvariantCulture))
                .Replace("{bd}", Math.Round(rgb.B / 255d, 3).ToString(CultureInfo.InvariantCulture))
                .Replace("{hslh}", Math.Round(color.Hue).ToString())
                .Replace("{hsls}", Math.Round(color.Saturation * 100d).ToString())
                .Replace("{hsll}", Math.Round(color.Lightness * 100d).ToString())
                .Replace("{hsvh}", Math.Round(hsv.Hue).ToString())
                .Replace("{hsvs}", Math.Round(hsv.Saturation * 100d).ToString())
                .Replace("{hsvv}", Math.Round(hsv.Value * 100d).ToString())
                .Replace("{bgr}", rgb.ToBGR().ToString());
        }

        private void RebuildMenu()
        {
            // Clear drops the items but not their Click handlers, which is why the handler is
            // removed before it is added below.
            _menu.DropDownItems.Clear();
            foreach (var item in Items)
            {
                // Removed first, so an item kept from an earlier build is not wired twice.
                item.MenuItem.Click -= CopyItem_Click;
                item.MenuItem.Click += CopyItem_Click;
                _menu.DropDownItems.Add(item.MenuItem);
            }

            // The separator and the edit entry always come last, after every format.
            _menu.DropDownItems.Add(new ToolStripSeparator());
            _menu.DropDownItems.Add(EditMenuItem);
        }

        private void CopyItem_Click(object sender, EventArgs e)
        {
            // Only menu items of Items are wired to this handler, so First finds the clicked one.
            var item = Items.First(i => i.MenuItem == sender);
            Clipboard.SetText(FormatColor(item.Format, _color));
        }

        private void EditMenuItem_Click(object sender, EventArgs e)
        {
            // The editor works on Items directly. The list is cleaned and saved only after the
            // dialog closes.
            using (var editor = new EditFormat(_manager, this))
                editor.ShowDialog(_owner);

            // Blank formats are dropped so they are neither saved nor shown as empty menu entries.
            Items.RemoveAll(item => item.Format == "");
            _manager.Config.SetCustomFormats(Items.Select(item => item.Format));
            RebuildMenu();
            // Raised only after the list is saved and the menu rebuilt.
            ListChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
