/*
 * Describes the downloadable file in a content response.
 */
using System.Runtime.Serialization;

namespace TorroLor.Common.Models
{
	[DataContract]
	public class ApiContentFile
	{
		[DataMember(Name = "link")]
		public string Link { get; set; }

		[DataMember(Name = "md5")]
		public string MD5 { get; set; }

		[DataMember(Name = "size")]
		public ulong Size { get; set; }

		[DataMember(Name = "version")]
		public ApiContentVersion Version { get; set; }

		public override string ToString()
		{
			return string.Format("Link: \"{0}\"; MD5: {1}; Size: {2}; Version: {3}", Link, MD5, Size, Version);
		}

		/// <summary>
		/// Rejects a missing link, an MD5 that is not 32 characters long, a zero size or a missing
		/// version, then validates the version.
		/// </summary>
		public void Validate()
		{
			if (string.IsNullOrWhiteSpace(Link) ||
				string.IsNullOrWhiteSpace(MD5) || MD5.Length != 32 ||
				Size <= 0 ||
				Version == null)
			{
				throw new ContentApiFormatException("File definition from server is invalid.");
			}

			Version.Validate();
		}
	}
}
