namespace TorroLor.Common.Models
{
	public class Name
	{
		public string First { get; }
		public string Last { get; set; }

		public Name(string first, string last)
		{
			First = first;
			Last = last;
		}
		
		/// <summary>
		/// Returns the name formatted for the language
		/// </summary>
		public string ToString(string languageCode)
		{
			switch(languageCode.ToLower())
			{
				case "hu":
					// Hungarian: last name first
					return $"{Last} {First}";
				default:
					// English: first name first
					return $"{First} {Last}";
			}
		}
	}
}
