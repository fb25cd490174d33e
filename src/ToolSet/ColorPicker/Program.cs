using System;
using System.Windows.Forms;
using ToolSet.ColorPicker.Properties;
using ToolSet.ColorPicker.TorroLor.Common.Enums;
using TorroLor.Common;

namespace ToolSet.ColorPicker
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms and the clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            var manager = new GenericManager("en", "hu")
            {
                AppIcon = Resources.app_icon,
                WebContentID = "color-picker",
                AppReleaseYear = 2026,
                AppTargetCPU = TargetCPU.AnyCPU
            };
            Application.Run(new Forms.Main(manager));
        }
    }
}
