using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Forms;
using TorroLor.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorPicker.Tests
{
    /// <summary>
    /// Each test gets its own settings folder: Mono's LocalApplicationData follows XDG_DATA_HOME.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        private readonly string _dataHome = Path.Combine(Path.GetTempPath(), "ColorPicker.Tests", Guid.NewGuid().ToString("N"));

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataHome);
        }

        protected string SettingsText => File.ReadAllText(Path.Combine(_dataHome, "VB studio", "ColorPicker", "settings.ini"));

        /// <summary>
        /// The hotkey's timer outlives a closed window, so sampling starts off: only the sampling
        /// test turns it on.
        /// </summary>
        protected static GenericManager NewManager()
        {
            var manager = new GenericManager("en", "hu") { AppIcon = SystemIcons.Application };
            if (manager.Config.ReadString("General", "ColorSampling", null) == null)
                manager.Config.SetColorSampling(false);
            return manager;
        }

        /// <summary>
        /// Opens the main window as Program does, with a manager on the test's settings.
        /// </summary>
        protected static Main Start(GenericManager manager = null)
        {
            var form = new Main(manager ?? NewManager());
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static void Close(Form form)
        {
            form.Close();
            Application.DoEvents();
        }

        protected static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        protected static string Text(Form form, string name) => Find<TextBox>(form, name).Text;

        protected static ToolStripMenuItem MenuItem(Form form, string name) => MenuItems(form.MainMenuStrip.Items).Single(item => item.Name == name);

        private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(item => new[] { item }.Concat(MenuItems(item.DropDownItems)));

        /// <summary>
        /// Raises a control's event as Windows Forms does, through its protected On* method.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        protected static MouseEventArgs Mouse(int x, int y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            if (Directory.Exists(_dataHome))
                Directory.Delete(_dataHome, true);
        }
    }
}
