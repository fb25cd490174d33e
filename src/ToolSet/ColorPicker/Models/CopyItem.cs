/*
 * Pairs a menu item set in Consolas, keeping the default font size, with a format string that the
 * setter trims and turns into "" when null, empty or whitespace.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ToolSet.ColorPicker.Models {
	public class CopyItem {
		public readonly ToolStripMenuItem MenuItem;

		private string _format;

		public string Format
		{
			get => _format;
			set => _format = string.IsNullOrWhiteSpace( value ) ? "" : value.Trim();
		}

		public CopyItem( string format )
		{
			MenuItem = new ToolStripMenuItem( "" );
			MenuItem.Font = new Font( "Consolas", MenuItem.Font.Size );
			Format = format;
		}
	}
}
