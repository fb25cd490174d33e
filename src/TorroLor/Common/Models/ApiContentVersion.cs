/*
 * Four-part version number as sent by the web API. ToVersion converts it for
 * CompareVersionWithLocal.
 */
using System;
using System.Runtime.Serialization;

namespace TorroLor.Common.Models
{
	[DataContract]
	public class ApiContentVersion
	{
		[DataMember(Name = "major")]
		public int Major { get; set; }

		[DataMember(Name = "minor")]
		public int Minor { get; set; }

		[DataMember(Name = "build")]
		public int Build { get; set; }

		[DataMember(Name = "revision")]
		public int Revision { get; set; }

		public Version ToVersion()
		{
			// System.Version rejects negative parts with ArgumentOutOfRangeException.
			// GetContentInfo's Validate call rules these out before this conversion runs.
			return new Version(Major, Minor, Build, Revision);
		}

		public override string ToString()
		{
			return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Build, Revision);
		}

		public void Validate()
		{
			if (Major < 0 || Minor < 0 || Build < 0 || Revision < 0)
			{
				throw new ContentApiFormatException("File version definition from server is invalid.");
			}
		}
	}
}
