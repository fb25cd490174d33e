using System.Drawing;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Controllers
{
    public class ScreenSampler
    {
        private readonly Bitmap _pixel = new Bitmap(1, 1);

        /// <summary>
        /// The colour of the screen pixel at the given point.
        /// </summary>
        public ColorRgb32 GetSample(Point point)
        {
            using (var g = Graphics.FromImage(_pixel))
                g.CopyFromScreen(point, Point.Empty, _pixel.Size);

            return new ColorRgb32(_pixel.GetPixel(0, 0));
        }
    }
}
