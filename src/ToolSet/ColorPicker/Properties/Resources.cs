using System.Drawing;
using System.IO;
using TorroLor.Common.Helpers;

namespace ToolSet.ColorPicker.Properties
{
    /// <summary>
    /// The program's images, cursor and icon, embedded from the Resources folder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap eyedropper => new Bitmap(GetStream("eyedropper.png"));

        internal static Bitmap arrow_left => new Bitmap(GetStream("arrow_left.png"));

        internal static Bitmap arrow_right => new Bitmap(GetStream("arrow_right.png"));

        internal static Icon app_icon => new Icon(GetStream("app_icon.ico"));

        /// <summary>
        /// The bytes of a .cur file.
        /// </summary>
        internal static byte[] cur_select
        {
            get
            {
                using (var stream = GetStream("cur_select.cur"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }

        // The streams of the bitmaps stay open, as GDI+ reads from them for the bitmap's whole life.
        private static Stream GetStream(string name) => ResourceHelper.GetResourceStream("ColorPicker.Resources." + name);
    }
}
