using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Structs;
using TorroLor.Common.Config;

namespace ToolSet.ColorPicker.Controllers
{
    /// <summary>
    /// The last colours, newest first, listed in the History menu and kept in the config.
    /// </summary>
    public class ColorHistory
    {
        /// <summary>
        /// The menu and the stored list both stop at this many colours.
        /// </summary>
        private const int ItemLimit = 10;

        private readonly IConfig _config;
        private readonly ToolStripMenuItem _menu;
        private readonly int _swatchSize;
        private readonly List<ColorHsl> _colors;

        public event EventHandler<ChangeColorEventArgs> ChangeColor;

        public ColorHistory(IConfig config, ToolStripMenuItem menu, int swatchSize)
        {
            _config = config;
            _menu = menu;
            _swatchSize = swatchSize;
            // Read with the same limit, so a longer stored list is cut to the newest ItemLimit
            // colours.
            _colors = config.GetHistory(ItemLimit).ToList();
            UpdateMenu();
        }

        /// <summary>
        /// A colour already listed moves to the top; past the limit the oldest goes.
        /// </summary>
        public void AddColor(ColorHsl color)
        {
            // Removing a colour that is not listed does nothing, so a new colour simply goes on
            // top.
            _colors.Remove(color);
            _colors.Insert(0, color);
            // After one Insert the count is at most ItemLimit + 1, so dropping the one item at
            // index ItemLimit restores the limit.
            if (_colors.Count > ItemLimit)
                _colors.RemoveAt(ItemLimit);

            UpdateMenu();
        }

        public void Save()
        {
            _config.SetHistory(_colors);
        }

        private void UpdateMenu()
        {
            _menu.DropDownItems.Clear();
            foreach (var color in _colors)
            {
                var swatch = new Bitmap(_swatchSize, _swatchSize);
                using (var g = Graphics.FromImage(swatch))
                    g.Clear(color.ToColor());

                // The lambda captures this pass's own colour, so each entry raises the colour it
                // shows.
                _menu.DropDownItems.Add(new ToolStripMenuItem(color.ToRgb32().ToHex(), swatch,
                    (sender, e) => ChangeColor?.Invoke(this, new ChangeColorEventArgs(color)))
                {
                    // No scaling keeps each swatch at swatchSize pixels square.
                    ImageScaling = ToolStripItemImageScaling.None
                });
            }
        }

        public class ChangeColorEventArgs : EventArgs
        {
            public ColorHsl Color { get; }

            public ChangeColorEventArgs(ColorHsl color)
            {
                Color = color;
            }
        }
    }
}
