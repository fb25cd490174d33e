/*
 * Holds one language's strings, loaded from an embedded XML resource. The root element carries the
 * display name, and each child element carries a name attribute and its text. Lookups never throw
 * for a missing key; they return the key in brackets, so gaps show in the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TorroLor.Common.Helpers;

namespace TorroLor.Common.Localization
{
	public class StringDictionary
	{
		private readonly Dictionary<string, string> _strings;

		public string DisplayName { get; }
		public string LanguageCode { get; }

		public string this[string key]
		{
			get
			{
				return Get(key);
			}
		}

		public StringDictionary(string languageCode)
		{
			// Resources are matched by suffix, so "hu" finds any resource name ending in
			// "Languages.hu.xml".
			var xmlFile = $"Languages.{languageCode}.xml";
			var resourceStream = ResourceHelper.GetResourceStream(xmlFile);
			if (resourceStream == null)
			{
				throw new Exception("Resource not found.");
			}

			XDocument xml;
			using (resourceStream)
			{
				xml = XDocument.Load(resourceStream);
			}
			DisplayName = xml.Root.Attribute("name").Value;
			LanguageCode = languageCode;
			_strings = new Dictionary<string, string>();

			foreach (var element in xml.Root.Nodes().OfType<XElement>())
			{
				var key = element.Attribute("name").Value;
				// A literal backslash-n in the XML text becomes a real line break.
				var value = element.Value.Replace("\\n", "\n");
				// Two elements with the same name make Add throw, and the constructor fails.
				_strings.Add(key, value);
			}
		}

		public void Add(string key, string value)
		{
			_strings.Add(key, value);
		}

		public string Get(string key)
		{
			if (!_strings.TryGetValue(key, out string value))
			{
				return $"[{key}]";
			}
			else
			{
				return value;
			}
		}

		/// <summary>
		/// A format error, such as "{1}" with only one argument, returns "[key](message)" instead
		/// of throwing.
		/// </summary>
		public string Get(string key, params string[] vars)
		{
			string outputText;

			if (_strings.TryGetValue(key, out string formatText))
			{
				try
				{
					outputText = string.Format(formatText, vars);
				}
				catch (FormatException ex)
				{
					outputText = $"[{key}]({ex.Message})";
				}
			}
			else
			{
				outputText = $"[{key}]";
			}

			return outputText;
		}

		/// <summary>
		/// Ez egy tütyü, ami a tartalmazós Name-t és Caption-öket állítja, 
		/// így külön a UI-ban nem kell
		/// </summary>
		public void SetControlsByName(Control parent, string prefix)
		{
			// Walks the control tree recursively. Each control whose Name starts with prefix gets
			// the string whose key is its full Name.
			foreach (Control child in parent.Controls)
			{
				if (child.Name.StartsWith(prefix))
				{
					child.Text = Get(child.Name);
				}

				if (child.Controls.Count > 0)
				{
					SetControlsByName(child, prefix);
				}
			}
		}
	}
}
