/*
 * Holds one format-list entry with its text and name id; the text "-" instead marks a separator
 * and empties both strings.
 */
namespace ToolSet.ColorPicker.Structs {
	public struct FormatItem {
		public readonly bool Separator;
		public readonly string Item;
		public readonly string NameId;

		public FormatItem( string item, string nameId = "" ) {
			if ( item == "-" ) {
				Item = "";
				NameId = "";
				Separator = true;
				return;
			}

			Item = item;
			NameId = nameId;
			Separator = false;
		}
	}
}
