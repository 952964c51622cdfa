/*
 * Drives the destination editor through the Harness to check the host-specific controls of SFTP,
 * FTPS, FTP and file system destinations. Each test opens a Harness on an attribute string and
 * then acts on controls by name: it selects, types or clicks, answers the dialogs that open, and
 * then checks the text, enabled state and saved attributes. A reply for a file, folder or form
 * dialog has to be registered before the click that opens that dialog. Save returns whether the
 * destination was accepted, and a refusal leaves its reason as the last entry in Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TELTATRO.AppKit;
using Xunit;

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>SFTP, FTPS, folders, files and links, and the folder check of file system destinations.</summary>
	public class HostDialogTests
	{
		/// <summary>
		/// Registers a reply for the next open-file dialog: it picks path and returns OK. With no
		/// filter given, the check passes for any non-null filter, because every string contains
		/// the empty string.
		/// </summary>
		private static void AnswerFile(Harness h, string path, string filter = null)
		{
			h.Answer<OpenFileDialog>(d =>
			{
				Assert.Contains(filter ?? string.Empty, d.Filter);
				d.FileName = path;
				return DialogResult.OK;
			});
		}

		[Fact]
		public void SftpValidationAndAuthenticationClearAndEnableTheirFields()
		{
			using (var h = new Harness("Type=\"sftp\" Host=\"h\" Port=\"22\" Directory=\"d\""))
			{
				string hosts = Path.Combine(h.Folder, "known_hosts");
				string key = Path.Combine(h.Folder, "id_rsa");
				File.WriteAllText(key, "key");
				// Neither file field is enabled until its matching validation or authentication
				// mode is selected.
				Assert.False(h.Enabled("sync_attribute_SftpHostFile") || h.Enabled("sync_attribute_SftpPrivateKeyFile"));

				h.Select("sync_attribute_SftpServerValidation", "validation-hosts-file");
				AnswerFile(h, hosts);
				h.Click("mOpenHostsFile");
				Assert.Equal(hosts, h.Text("sync_attribute_SftpHostFile"));
				// The hosts file is written only after this point, so this Save is refused and its
				// message names the hosts file field.
				Assert.False(h.Save());
				Assert.Contains("Hosts File", h.Messages.Last());
				File.WriteAllText(hosts, "hosts");

				h.Select("sync_attribute_SftpAuthentication", "authentication-private-key-file");
				AnswerFile(h, key);
				h.Click("mOpenPrivateKeyFile");
				h.Type("sync_attribute_SftpPrivateKeyPassword", "pw");
				Assert.True(h.Save());
				Assert.Equal(key, h.Saved("SftpPrivateKeyFile"));

				// Moving away from hosts-file validation empties the hosts file field. Moving to
				// password authentication empties both the key file and its password, and disables
				// the key controls.
				h.Select("sync_attribute_SftpServerValidation", "validation-public-key-file");
				Assert.Equal(string.Empty, h.Text("sync_attribute_SftpHostFile"));
				h.Select("sync_attribute_SftpAuthentication", "authentication-password");
				Assert.Equal(string.Empty, h.Text("sync_attribute_SftpPrivateKeyFile") + h.Text("sync_attribute_SftpPrivateKeyPassword"));
				Assert.False(h.Enabled("sync_attribute_SftpPrivateKeyFile") || h.Enabled("mOpenPrivateKeyFile"));
			}
		}

		[Fact]
		public void FtpsValidationClearsAndEnablesItsFieldsAndPicksFiles()
		{
			using (var h = new Harness("Type=\"ftps\" Host=\"h\" Directory=\"d\" FtpsServerValidation=\"validation-private-key\" FtpsServerCommonName=\"cn\""))
			{
				// Private-key validation starts with both the certificate and common name fields
				// enabled. Each picker checks that its dialog filter offers the listed extensions.
				Assert.True(h.Enabled("sync_attribute_FtpsCertificateFile") && h.Enabled("sync_attribute_FtpsServerCommonName"));
				AnswerFile(h, "/tmp/server.pem", "*.cer;*.pem;*.pfx;*.p12");
				h.Click("mFtpsOpenCertificateFile");
				AnswerFile(h, "/tmp/server.pvk", "*.pvk");
				h.Click("mFtpsOpenPrivateKeyFile");
				Assert.Equal("/tmp/server.pem", h.Text("sync_attribute_FtpsCertificateFile"));
				Assert.Equal("/tmp/server.pvk", h.Text("sync_attribute_FtpsPrivateKeyFile"));

				// Common-name validation keeps the loaded "cn" value but clears both file paths.
				// Host-address validation then clears the common name and disables it too.
				h.Select("sync_attribute_FtpsServerValidation", "validation-common-name");
				Assert.Equal("cn", h.Text("sync_attribute_FtpsServerCommonName"));
				Assert.Equal(string.Empty, h.Text("sync_attribute_FtpsCertificateFile") + h.Text("sync_attribute_FtpsPrivateKeyFile"));
				Assert.True(h.Enabled("sync_attribute_FtpsServerCommonName"));
				Assert.False(h.Enabled("sync_attribute_FtpsCertificateFile"));

				h.Select("sync_attribute_FtpsServerValidation", "validation-host-address");
				Assert.Equal(string.Empty, h.Text("sync_attribute_FtpsServerCommonName"));
				Assert.False(h.Enabled("sync_attribute_FtpsServerCommonName"));

				ListBox certificates = null;
				// The form reply captures the certificates list box. Single fails unless exactly
				// one control with that name exists in the form.
				h.Answer<Form>(form => { certificates = (ListBox)form.Controls.Find("mCertificates", true).Single(); return DialogResult.OK; });
				h.Click("mFtpsViewCertificates");
				Assert.NotNull(certificates);
			}
		}

		[Fact]
		public void BrowseFillsTheFolderViewOpensItsUrlAndQuickHelpShowsItsText()
		{
			using (var h = new Harness("Type=\"ftp\" Host=\"h\" Directory=\"d\""))
			{
				h.Answer<FolderBrowserDialog>(d => { d.SelectedPath = "/srv/site"; return DialogResult.OK; });
				h.Click("mBrowse");
				Assert.Equal("/srv/site", h.Text("sync_attribute_Directory"));

				// Open stays disabled until a view URL is typed.
				Assert.False(h.Enabled("mOpen"));
				h.Type("sync_attribute_ViewUrl", "http://docs.test/index.htm");
				Assert.True(h.Enabled("mOpen"));
				string opener = Path.Combine(h.Folder, "xdg-open"), opened = opener + ".args";
				File.WriteAllText(opener, "#!/bin/sh\nprintf '%s|' \"$#\" \"$@\" > \"$0.args\"\n");
				System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
				string path = Environment.GetEnvironmentVariable("PATH");
				// The harness folder is put first on PATH so that the click runs the fake script.
				// PATH is restored in finally so later tests see the normal opener.
				Environment.SetEnvironmentVariable("PATH", h.Folder + ":" + path);
				try
				{
					h.Click("mOpen");
				}
				finally
				{
					Environment.SetEnvironmentVariable("PATH", path);
				}
				// The opener runs as its own process, so the test polls for its output file for up
				// to 100 × 50 ms = 5 seconds.
				for (int i = 0; i < 100 && !File.Exists(opened); i++)
				{
					Thread.Sleep(50);
				}
				Assert.Equal("1|http://docs.test/index.htm|", File.ReadAllText(opened));

				h.Get<Control>("panel1").Controls.OfType<QuickHelpButton>().Single().PerformClick();
				Assert.StartsWith("Select this option if you want", h.Messages.Last());
			}
		}

		[Theory]
		[InlineData("", false)]
		[InlineData("..", false)]
		[InlineData("../Output", true)]
		public void AFileSystemFolderMustNotBeEmptyNorHoldTheProject(string folder, bool accepted)
		{
			// The empty folder and ".." are refused, and Directory keeps "public_html".
			// "../Output" is accepted and saved as typed.
			using (var h = new Harness("Type=\"file\" Directory=\"public_html\""))
			{
				h.Type("sync_attribute_Directory", folder);
				Assert.Equal(accepted, h.Save());
				Assert.Equal(accepted ? folder : "public_html", h.Saved("Directory"));
			}
		}
	}
}
