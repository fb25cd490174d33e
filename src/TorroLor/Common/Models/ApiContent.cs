/*
 * JSON data contract for the web API's content response. Validate checks it and then its nested
 * file and version, throwing ContentApiFormatException at the first problem found.
 */
using System.Runtime.Serialization;

namespace TorroLor.Common.Models
{
	[DataContract]
	public class ApiContent
	{
		[DataMember(Name = "page_link")]
		public string PageLink { get; set; }

		[DataMember(Name = "file")]
		public ApiContentFile File { get; set; }

		public override string ToString()
		{
			// Doubled braces print as literal braces around the file text.
			return string.Format("PageLink: \"{0}\"; File: {{ {1} }}", PageLink, File);
		}

		public void Validate()
		{
			if (string.IsNullOrWhiteSpace(PageLink))
			{
				throw new ContentApiFormatException("Content definition from server is invalid.");
			}

			if (File == null)
			{
				throw new ContentApiFormatException("File not found on server.");
			}

			File.Validate();
		}
	}
}
