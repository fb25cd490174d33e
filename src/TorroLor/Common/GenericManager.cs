/*
 * Provides shared application services. The constructor creates a per-user folder under local
 * application data, opens an INI settings file there, loads the embedded language dictionaries and
 * picks the active language. AddCommonMenuItems then adds About and Language menus to a form's
 * menu strip. Choosing a language swaps Strings, saves the choice, retitles both menus and raises
 * LanguageChanged, so the host can retranslate its own controls. GetContentInfo and
 * CompareVersionWithLocal back the About dialog's update check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ToolSet.ColorPicker.TorroLor.Common.Enums;
using ToolSet.ColorPicker.TorroLor.Common.Helpers;
using TorroLor.Common.Config;
using TorroLor.Common.Helpers;
using TorroLor.Common.Localization;
using TorroLor.Common.Models;

namespace TorroLor.Common
{
	/// <summary>
	/// Mindenféle utility dolog, 
	/// Tartalmazós, Config, Nyelv, Stb..
	/// </summary>
	public class GenericManager
	{
		public const string Domain = "http://vendor.example/";

		/// <summary>
		/// Keyed by two-letter language code and filled only by LoadEmbeddedLanguages. It holds at
		/// least one entry once the constructor returns.
		/// </summary>
		private Dictionary<string, StringDictionary> _stringDictionaries;
		/// <summary>
		/// Both menu fields stay null until AddCommonMenuItems runs. UpdateTextLanguage skips null
		/// fields, and the Add methods throw if the field is already set.
		/// </summary>
		private ToolStripMenuItem menuLang;
		private ToolStripMenuItem menuAbout;

		public event EventHandler<LanguageChangedEventArgs> LanguageChanged;

		public string WebContentID { get; set; }
		public string AppDataPath { get; }
		public Icon AppIcon { get; set; }
		public List<Name> Developers { get; set; } = new List<Name>()
		{
			new Name("Jane", "Doe")
		};
		public int AppReleaseYear { get; set; }
		public TargetCPU AppTargetCPU { get; set; }
		/// <summary>
		/// Always one of the values in _stringDictionaries. ChangeLanguage replaces it.
		/// </summary>
		public StringDictionary Strings { get; private set; }
		public IConfig Config { get; }
		public static Version AssemblyVersion => AssemblyName.GetAssemblyName(Assembly.GetExecutingAssembly().Location).Version;

		/// <summary>
		/// Order matters here: the settings file must exist before the saved language can be read,
		/// and the dictionaries must be loaded before one is chosen. Throws when no codes are given
		/// or none loads.
		/// </summary>
		public GenericManager(params string[] supportedLanguages)
		{
			if (supportedLanguages == null || !supportedLanguages.Any())
			{
				throw new Exception("There must be at least one supported language.");
			}

			// Mappa létrehozása
			var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
			// Underscores become spaces, so an assembly named "My_App" stores its data in a "My
			// App" folder.
			assemblyName = assemblyName.Replace('_', ' ');
			AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VB studio", assemblyName);

			if (!Directory.Exists(AppDataPath))
			{
				Directory.CreateDirectory(AppDataPath);
			}

			Config = new ConfigIni(Path.Combine(AppDataPath, "settings.ini"));

			// Nyelv betöltése
			if (!LoadEmbeddedLanguages(supportedLanguages))
			{
				throw new Exception("Failed to load any language from the resources.");
			}

			var userLanguage = LoadOrGuessUserLanguage(Config, _stringDictionaries);
			Strings = _stringDictionaries[userLanguage];
		}

		/// <summary>
		/// Falls back from the saved setting to the OS UI language, then to the first loaded
		/// dictionary. It writes back only when a fallback was used. Example: saved "fr" is not
		/// loaded, but OS "de" is, so "de" is returned and saved.
		/// </summary>
		private static string LoadOrGuessUserLanguage(IConfig config, Dictionary<string, StringDictionary> stringDictionaries)
		{
			// Get user language from config
			string userLanguage = config.ReadString("General", "Language", "");

			// Check and repair its value
			if (string.IsNullOrWhiteSpace(userLanguage) || !stringDictionaries.ContainsKey(userLanguage))
			{
				// Get system language
				userLanguage = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;

				// Check load its value
				if (!stringDictionaries.ContainsKey(userLanguage))
				{
					// Get first item
					userLanguage = stringDictionaries.First().Key;
				}

				// Save the choosen language
				config.WriteString("General", "Language", userLanguage);
			}

			return userLanguage;
		}

		/// <summary>
		/// Expects menuTarget.Parent to be a Form. The border is added on Load, and a second call
		/// on the same manager throws. The menus are created with English captions, then
		/// UpdateTextLanguage sets the current language.
		/// </summary>
		public void AddCommonMenuItems(MenuStrip menuTarget)
		{
			AddAboutMenuItem(menuTarget);
			AddLanguageSelectorMenuItem(menuTarget);
			UpdateTextLanguage();
			(menuTarget.Parent as Form).Load += (object sender, EventArgs e) => AddMenuBorder(menuTarget);
		}

		/// <summary>
		/// Places a sunken line directly under the strip, across the whole parent width.
		/// </summary>
		private static void AddMenuBorder(Control target)
		{
			target.Parent.Controls.Add(new Label
			{
				AutoSize = false,
				Text = "",
				BorderStyle = BorderStyle.Fixed3D,
				Left = 0,
				Top = target.Height,
				Width = target.Parent.ClientSize.Width + 1,
				Height = 2
			});
		}

		private void UpdateTextLanguage()
		{
			if (this.menuLang != null)
			{
				this.menuLang.Text = this.Strings["gLanguage"];
			}

			if (this.menuAbout != null)
			{
				this.menuAbout.Text = this.Strings["mgrAbout"];
			}
		}

		private void AddAboutMenuItem(MenuStrip target)
		{
			if (this.menuAbout != null)
			{
				throw new Exception("Menu item was already added.");
			}

			this.menuAbout = new ToolStripMenuItem("About");
			this.menuAbout.Name = "msAbout";
			this.menuAbout.Click += (s, args) => AboutDialog.Show(target.Parent, this);
			target.Items.Add(this.menuAbout);
		}

		private void AddLanguageSelectorMenuItem(MenuStrip target)
		{
			if (this.menuLang != null)
			{
				throw new Exception("Menu item was already added.");
			}

			this.menuLang = new ToolStripMenuItem("Language", ResourceHelper.GetBitmap("lang_icon24.png"))
			{
				Alignment = ToolStripItemAlignment.Right,
				TextImageRelation = TextImageRelation.TextBeforeImage,
				DropDownDirection = ToolStripDropDownDirection.BelowLeft,
			};

			// English gets "." as its sort key, which comes before letters, so it is listed first
			// and the rest follow by code. Example: hu, en, de become en, de, hu.
			var items = this._stringDictionaries
				.Select(x => x.Value)
				.OrderBy(x => x.LanguageCode == "en" ? "." : x.LanguageCode);

			foreach (var item in items)
			{
				var menuItem = new ToolStripMenuItem(item.DisplayName)
				{
					Name = item.LanguageCode,
					ImageScaling = ToolStripItemImageScaling.None
				};
				// Each item's Name is its language code, so DropDownItems[current code] finds the
				// item to uncheck before the clicked one is checked.
				menuItem.Click += (object sender, EventArgs e) =>
				{
					((ToolStripMenuItem)this.menuLang.DropDownItems[this.Strings.LanguageCode]).Checked = false;
					var sendermenu = (ToolStripMenuItem)sender;
					sendermenu.Checked = true;
					this.ChangeLanguage(sendermenu.Name);
				};
				if (menuItem.Name == this.Strings.LanguageCode)
				{
					menuItem.Checked = true;
				}

				this.menuLang.DropDownItems.Add(menuItem);
			}

			target.Items.Add(this.menuLang);
		}

		public static VersionStatus CompareVersionWithLocal(Version online)
		{
			var local = AssemblyVersion;

			if (online.Major > local.Major)
				return VersionStatus.Outdated;
			if (online.Major < local.Major)
				return VersionStatus.Newer;

			if (online.Minor > local.Minor)
				return VersionStatus.Outdated;
			if (online.Minor < local.Minor)
				return VersionStatus.Newer;

			if (online.Build == 0)
				return VersionStatus.UpToDate;

			if (online.Build > local.Build)
				return VersionStatus.Outdated;
			if (online.Build < local.Build)
				return VersionStatus.Newer;

			if (online.Revision == 0 || online.Revision == local.Revision)
				return VersionStatus.UpToDate;

			if (online.Revision > local.Revision)
				return VersionStatus.Outdated;

			return VersionStatus.Newer;
		}

		public ApiContent GetContentInfo()
		{
			const string urlGetContentInfo = Domain + "{0}/api/v1/contents/{1}?{2}";

			var query = string.Join("&", new[] {
				"latest",
				"platform=windows",
				"cpu=" + GetTargetCpuForJson(this.AppTargetCPU),
				"local_version=" + AssemblyVersion.ToString(4)
			});
			var url = string.Format(urlGetContentInfo, this.Strings.LanguageCode, this.WebContentID, query);
			var apiContent = WebClientHelper.DownloadJsonModel<ApiContent>(url);
			// Throws ContentApiFormatException for an incomplete response. AboutDialog catches it.
			apiContent.Validate();
			return apiContent;
		}

		/// <summary>
		/// AnyCPU maps to "any"; other values are sent as their enum names.
		/// </summary>
		private static string GetTargetCpuForJson(TargetCPU target)
		{
			if (target == TargetCPU.AnyCPU)
			{
				return "any";
			}

			return target.ToString();
		}

		/// <summary>
		/// Throws for codes that were not loaded. The choice is saved before Strings changes, and
		/// the event carries the new code.
		/// </summary>
		public void ChangeLanguage(string languageCode)
		{
			if (!_stringDictionaries.ContainsKey(languageCode))
			{
				throw new Exception("Unsupported language: " + languageCode + ".");
			}

			Config.WriteString("General", "Language", languageCode);
			Strings = _stringDictionaries[languageCode];
			UpdateTextLanguage();
			LanguageChanged?.Invoke(this, new LanguageChangedEventArgs(Strings.LanguageCode));
		}

		/// <summary>
		/// Codes that fail IsValidLanguageCode are skipped without notice. A failure while loading
		/// any one language shows a warning and returns false at once, which makes the constructor
		/// throw. The method also returns false when every code was skipped.
		/// </summary>
		private bool LoadEmbeddedLanguages(params string[] languageCodes)
		{
			_stringDictionaries = new Dictionary<string, StringDictionary>();

			foreach (var languageCode in languageCodes)
			{
				if (!IsValidLanguageCode(languageCode))
				{
					continue;
				}

				try
				{
					var dict = new StringDictionary(languageCode);
					// The manager's own keys are added after the XML entries. Add throws on a
					// duplicate, so an XML file that defines any of these keys fails the whole
					// load.
					AddManagerLanguageStrings(dict, languageCode);
					_stringDictionaries.Add(languageCode, dict);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Failed to load language \"" + languageCode + "\": " + ex.Message,
						"Resource warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}

			return _stringDictionaries.Any();
		}

		/// <summary>
		/// Accepts exactly two lowercase ASCII letters, so "EN" and "eng" are rejected.
		/// </summary>
		private static bool IsValidLanguageCode(string languageCode)
		{
			if (languageCode.Length != 2)
			{
				return false;
			}

			foreach (var c in languageCode)
			{
				if (c < 'a' || c > 'z')
				{
					return false;
				}
			}

			return true;
		}

		private static void AddManagerLanguageStrings(StringDictionary strings, string languageCode)
		{
			// Only hu and de have their own text. Any other code gets the English set.
			switch (languageCode)
			{
				case "hu":
					strings.Add("gLanguage", "Nyelv");
					strings.Add("mgrAbout", "Névjegy");
					strings.Add("mgrAboutVersion", "Verzió {0}");
					strings.Add("mgrAboutNewVersion", "Új elérhető verzió keresése");
					strings.Add("mgrAboutAppWebpage", "Program weboldala");
					strings.Add("mgrAboutConnectionError", "A webhely nem elérhető. Ellenőrizd, hogy van-e aktív internetkapcsolat, majd próbáld újra.\n\n({0})");
					strings.Add("mgrAboutVerNewer", "A jelenlegi verzió frissebb, mint ami online elérhető.\n(béta verziót használsz)");
					strings.Add("mgrAboutVerUpToDate", "A jelenleg telepített verzió naprakész.");
					strings.Add("mgrAboutVerOutdated", "Egy frissebb verzió letölthető a fejlesztő weboldaláról!\nSzeretnéd megnyitni a letöltő odalt?");
					break;
				case "de":
					strings.Add("gLanguage", "Sprache");
					strings.Add("mgrAbout", "Info");
					strings.Add("mgrAboutVersion", "Version {0}");
					strings.Add("mgrAboutNewVersion", "Neue Versionen suchen");
					strings.Add("mgrAboutAppWebpage", "Webseite des Applikations");
					strings.Add("mgrAboutConnectionError", "Webseite nicht erreichbar. Prüfe Internetverbindung, dann probiere wieder.\n\n({0})");
					strings.Add("mgrAboutVerNewer", "Deine Version ist neuer, als die erreichbare.\n(Du hast beta-Version)");
					strings.Add("mgrAboutVerUpToDate", "Applikation auf dem neuesten Stand.");
					strings.Add("mgrAboutVerOutdated", "Eine neuere Version ist erreichbar.\nMöchtest du die Seite öffnen?");
					break;
				default:
					// Using the default EN
					strings.Add("gLanguage", "Language");
					strings.Add("mgrAbout", "About");
					strings.Add("mgrAboutVersion", "Version {0}");
					strings.Add("mgrAboutNewVersion", "Check for new available version");
					strings.Add("mgrAboutAppWebpage", "App's webpage");
					strings.Add("mgrAboutConnectionError", "Website could not be reached. Check the internet connection and try again.\n\n({0})");
					strings.Add("mgrAboutVerNewer", "Your version is newer than the one available online.\n(you're using a beta)");
					strings.Add("mgrAboutVerUpToDate", "The application is up to date.");
					strings.Add("mgrAboutVerOutdated", "A newer version can be downloaded from the developer's website!\nWould you like to navigate the the download page?");
					break;
			}
		}

		public class LanguageChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Holds the language code that was just selected.
			/// </summary>
			public string Id { get; }

			public LanguageChangedEventArgs(string id)
			{
				this.Id = id;
			}
		}
	}
}
