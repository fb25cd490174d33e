using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TorroLor.Common.Helpers
{
	public static class ResourceHelper
	{
		public static Bitmap GetBitmap(string name)
		{
			// Resource names here are matched by suffix, so the full namespace prefix narrows the
			// match. A bitmap read from a stream needs that stream for its whole life, so a copy
			// is returned and the stream is closed.
			using (var stream = GetResourceStream("TorroLor.Common.Resources." + name))
			{
				if (stream != null)
				{
					using (var image = new Bitmap(stream))
						return new Bitmap(image);
				}
			}

			return null;
		}

		/// <summary>
		/// Reference the Assembly default namespace used in the Resource.
		/// IE: old: "string.txt", Good: "Core.Resources.string.txt"
		/// </summary>
		public static System.IO.Stream GetResourceStream(string resourceName)
		{
			var assembly = Assembly.GetExecutingAssembly();
			var resources = assembly.GetManifestResourceNames();
			// First throws when no resource name ends with the given text; with several matches
			// the first listed wins.
			var resource = resources.First(x => x.EndsWith(resourceName));
			return assembly.GetManifestResourceStream(resource);
		}
	}
}
