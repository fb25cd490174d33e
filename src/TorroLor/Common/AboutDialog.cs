/*
 * Builds and shows a modal About window in code, placing each control from the measured size of
 * the controls above it. All text comes from the manager's Strings, so the window follows the
 * language selected when it opens. The new-version and web page links fetch content info from the
 * web API through TryGetContentInfo. That method turns any exception into a message box and a null
 * result, which ends the handler. The developer link opens the site root without a request.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using ToolSet.ColorPicker.TorroLor.Common.Enums;
using TorroLor.Common.Helpers;
using TorroLor.Common.Models;

namespace TorroLor.Common
{
	internal static class AboutDialog
	{
		public static void Show(IWin32Window owner, GenericManager manager)
		{
			var panel = new Panel { BackColor = Color.White };
			var labelTitle = new Label();
			var labelVersion = new Label();
			var linkLabelNewVersion = new LinkLabel();
			var linkLabelStorePage = new LinkLabel();
			var labelDevelopers = new Label();
			var labelCopyright = new Label();
			var linkLabelDevWebsite = new LinkLabel();
			var picAppIcon = new PictureBox();
			var picDevLogo = new PictureBox();
			var buttonOK = new Button { TabIndex = 0 };

			var dialog = new Form()
			{
				FormBorderStyle = FormBorderStyle.FixedDialog,
				StartPosition = FormStartPosition.CenterParent,
				MaximizeBox = false,
				MinimizeBox = false,
				ShowInTaskbar = false,
				Text = manager.Strings["mgrAbout"],
				AcceptButton = buttonOK,
				CancelButton = buttonOK
			};

			dialog.Controls.AddRange(new Control[] { panel, buttonOK });
			// The title, version and two product links sit above the separator, and the developer
			// block sits below it. Both groups are centred in the text column beside the icons.
			panel.Controls.AddRange(new Control[] {
				labelTitle,
				labelVersion,
				picAppIcon,
				linkLabelNewVersion,
				linkLabelStorePage,
				labelCopyright,
				labelDevelopers,
				linkLabelDevWebsite,
				picDevLogo });

			labelTitle.Font = new Font(dialog.Font.FontFamily, 14);
			labelTitle.AutoSize = true;
			labelVersion.AutoSize = true;
			linkLabelNewVersion.AutoSize = true;
			linkLabelStorePage.AutoSize = true;
			labelCopyright.AutoSize = true;
			labelDevelopers.AutoSize = true;
			linkLabelDevWebsite.AutoSize = true;

			linkLabelNewVersion.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabelStorePage.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabelDevWebsite.LinkBehavior = LinkBehavior.HoverUnderline;

			labelTitle.Text = manager.Strings["gAppTitle"];
			labelVersion.Text = manager.Strings.Get("mgrAboutVersion", GetVersionText());
			linkLabelNewVersion.Text = manager.Strings["mgrAboutNewVersion"];
			linkLabelStorePage.Text = manager.Strings["mgrAboutAppWebpage"];
			labelDevelopers.Text = string.Join(", ", manager.Developers.Select(n => n.ToString(manager.Strings.LanguageCode)));
			labelCopyright.Text = "VB studio © " + manager.AppReleaseYear;
			linkLabelDevWebsite.Text = GenericManager.Domain;
			buttonOK.Text = "OK";

			// AutoSize labels already know their width once their text is set. The window is at
			// least 300 px wide, or the title plus 72 px for the icon column and margins. The
			// developer list can widen it only up to 400 px. Example: a 250 px title gives
			// max(300, 322) = 322.
			int clientWidth = Math.Max(300, labelTitle.Width + 72);
			clientWidth = Math.Max(clientWidth, Math.Min(400, labelDevelopers.Width + 72));
			int leftOffset = 64;
			// The text column starts right of the 64 px icon column and keeps an 8 px right
			// margin. Each label is centred in it as leftOffset + (devWidth - width) / 2.
			int devWidth = clientWidth - leftOffset - 8;
			// The height of 10 is temporary. The real heights are set only after every control has
			// been placed.
			dialog.ClientSize = new Size(clientWidth, 10);
			panel.ClientSize = new Size(clientWidth, 10);
			// Capping the width makes the AutoSize developers label wrap onto more lines instead
			// of running past the column. The 1000 px height lets it grow downward.
			labelDevelopers.MaximumSize = new Size(devWidth, 1000);

			picAppIcon.Image = new Icon(manager.AppIcon, 48, 48).ToBitmap();
			picAppIcon.Size = new Size(48, 48);
			picDevLogo.Image = ResourceHelper.GetBitmap("vb_logo_4_48.png");
			picDevLogo.Size = new Size(48, 48);

			// Example: a 200 px wide title in a 250 px column lands at x = 64 + 25 = 89.
			labelTitle.Location = new Point(leftOffset + (devWidth - labelTitle.Width) / 2, 8);
			labelVersion.Location = new Point(leftOffset + (devWidth - labelVersion.Width) / 2, labelTitle.Top + labelTitle.Height + 4);
			linkLabelNewVersion.Location = new Point(leftOffset + (devWidth - linkLabelNewVersion.Width) / 2, labelVersion.Top + labelVersion.Height + 12);
			linkLabelStorePage.Location = new Point(leftOffset + (devWidth - linkLabelStorePage.Width) / 2, linkLabelNewVersion.Top + linkLabelNewVersion.Height + 8);
			picAppIcon.Location = new Point(8, 10);

			// The separator goes 10 px below the store link, and the developers label starts 18 px
			// below it. This leaves room for the 2 px line.
			AddHorizontalLine(panel, linkLabelStorePage.Top + linkLabelStorePage.Height + 10);

			labelDevelopers.Location = new Point(leftOffset + (devWidth - labelDevelopers.Width) / 2, linkLabelStorePage.Top + linkLabelStorePage.Height + 18);
			labelCopyright.Location = new Point(leftOffset + (devWidth - labelCopyright.Width) / 2, labelDevelopers.Top + labelDevelopers.Height + 4);
			linkLabelDevWebsite.Location = new Point(leftOffset + (devWidth - linkLabelDevWebsite.Width) / 2, labelCopyright.Top + labelCopyright.Height + 4);
			picDevLogo.Location = new Point(8, labelDevelopers.Top + 2);

			// The white panel ends 10 px below the last link, so the OK button sits in the
			// default-coloured strip beneath it.
			panel.ClientSize = new Size(panel.ClientSize.Width, linkLabelDevWebsite.Top + linkLabelDevWebsite.Height + 10);

			// This line marks the panel's bottom edge, between the white content and the button
			// strip.
			AddHorizontalLine(dialog, panel.Height);

			buttonOK.Size = new Size(80, 26);
			// The button is right-aligned with a 10 px margin. The window height then ends 8 px
			// below it.
			buttonOK.Location = new Point(dialog.ClientSize.Width - buttonOK.Width - 10, panel.Height + 10);
			dialog.ClientSize = new Size(dialog.ClientSize.Width, buttonOK.Top + buttonOK.Height + 8);

			linkLabelNewVersion.Click += (s, args) => ButtonClick_NewVersion(manager);
			linkLabelStorePage.Click += (s, args) => ButtonClick_StorePage(manager);
			linkLabelDevWebsite.Click += (s, args) => ButtonClick_VisitDeveloperSite();
			buttonOK.Click += (s, args) => dialog.Dispose();

			dialog.ShowDialog(owner);
			dialog.Dispose();
		}

		/// <summary>
		/// Returns null after showing a warning when the request, JSON parsing or validation fails.
		/// ContentApiFormatException comes from the model Validate methods, and the general catch
		/// covers anything else, such as network errors.
		/// </summary>
		private static ApiContent TryGetContentInfo(GenericManager manager)
		{
			try
			{
				return manager.GetContentInfo();
			}
			catch (ContentApiFormatException ex)
			{
				MessageBox.Show(manager.Strings.Get("mgrAboutConnectionError", ex.Message),
					manager.Strings["mgrAboutNewVersion"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(manager.Strings.Get("mgrAboutConnectionError", ex.Message),
					manager.Strings["mgrAboutNewVersion"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return null;
			}
		}

		/// <summary>
		/// Newer and UpToDate only inform the user. Outdated asks, and opens the product page on
		/// Yes. The message key is built from the enum name, so VersionStatus.Outdated reads
		/// "mgrAboutVerOutdated". Renaming an enum member also requires renaming its string key.
		/// </summary>
		private static void ButtonClick_NewVersion(GenericManager manager)
		{
			var apiResponse = TryGetContentInfo(manager);
			if (apiResponse == null)
			{
				return;
			}

			var versionStatus = GenericManager.CompareVersionWithLocal(apiResponse.File.Version.ToVersion());
			switch (versionStatus)
			{
				case VersionStatus.Newer:
				case VersionStatus.UpToDate:
					MessageBox.Show(manager.Strings["mgrAboutVer" + versionStatus],
						manager.Strings["mgrAboutNewVersion"], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;

				case VersionStatus.Outdated:
					if (MessageBox.Show(manager.Strings["mgrAboutVer" + versionStatus],
						manager.Strings["mgrAboutNewVersion"], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
					{
						// PageLink is appended to Domain, so the server must send it as a path
						// relative to that root.
						Process.Start(GenericManager.Domain + apiResponse.PageLink);
					}
					return;
			}
		}

		private static void ButtonClick_StorePage(GenericManager manager)
		{
			var apiResponse = TryGetContentInfo(manager);
			if (apiResponse == null)
			{
				return;
			}

			Process.Start(GenericManager.Domain + apiResponse.PageLink);
		}

		private static void ButtonClick_VisitDeveloperSite()
		{
			Process.Start(GenericManager.Domain);
		}

		/// <summary>
		/// Draws a sunken separator at height y: an empty 2 px label with a Fixed3D border, one
		/// pixel wider than the target's client area.
		/// </summary>
		private static void AddHorizontalLine(Control target, int y)
		{
			target.Controls.Add(new Label
			{
				AutoSize = false,
				Text = "",
				BorderStyle = BorderStyle.Fixed3D,
				Left = 0,
				Top = y,
				Width = target.ClientSize.Width + 1,
				Height = 2,
				Parent = target
			});
		}

		private static string GetVersionText()
		{
			var version = System.Reflection.AssemblyName.GetAssemblyName(System.Reflection.Assembly.GetExecutingAssembly().Location).Version;
			var versionText = version.ToString();
			if(version.Major == 0)
			{
				versionText += " BETA";
			}

			return versionText;
		}
	}
}
