/*
 * Checks how the destination editor handles login credentials. The login dialog sets the status
 * text, stored credentials follow the host and folder, and they come back after the destination is
 * reopened. The tests also check that the password never reaches the destination file in plain
 * text. Other tests call the page's IDestinationDialog members directly. One checks that legacy
 * SFTP key attribute names are read and then rewritten under current names with an encrypted
 * password.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;
using Xunit;

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>Credentials, the page's public calls and encrypted passwords.</summary>
	public class CredentialTests
	{
		/// <summary>
		/// Root attributes for a plain FTP destination, whose credentials are expected under host
		/// ftp.example.com and folder site/docs.
		/// </summary>
		private const string Ftp = "Type=\"ftp\" Host=\"ftp.example.com\" Directory=\"site/docs\"";

		[Fact]
		public void LoginStoresCredentialsForTheHostAndFolderOutsideTheFile()
		{
			// debug: true is what makes mCopyCredentials visible; the reopened editor in the next
			// test passes false, and the button is hidden there.
			using (var h = new Harness(Ftp, debug: true))
			{
				Assert.Equal("Please set credentials", h.Text("mCredentialsInformation"));
				h.AnswerForm("mDomain", "CORP", "mUser", "bob", "mPassword", "secret");
				h.Click("mLogin");
				Assert.Equal("Credentials are set", h.Text("mCredentialsInformation"));

				h.Click("mCopyCredentials");
				// Worked example: the key is host, slash and folder, the user name is domain and
				// user joined by a backslash, and every quote in the clipboard text is escaped
				// with a backslash.
				Assert.Equal("{\\\"ftp.example.com/site/docs\\\":{\\\"username\\\":\\\"CORP\\bob\\\",\\\"password\\\":\\\"secret\\\"}}", Clipboard.GetText());

				// Changing the host finds no stored credentials, so the status asks for them
				// again; the original host is restored before saving.
				h.Type("sync_attribute_Host", "other.example.com");
				Assert.Equal("Please set credentials", h.Text("mCredentialsInformation"));
				h.Type("sync_attribute_Host", "ftp.example.com");
				Assert.True(h.Save());
				Assert.DoesNotContain("secret", File.ReadAllText(h.DestinationFile));
			}
		}

		[Fact]
		public void CredentialsStayWithTheDestinationWhenItIsOpenedAgain()
		{
			using (var h = new Harness(Ftp))
			{
				h.AnswerForm("mUser", "bob", "mPassword", "secret");
				h.Click("mLogin");
				Assert.True(h.Save());
				h.Editor.Close();
				h.Editor = Example.Program.Open(h.ProjectFile, h.DestinationFile, false);
				h.Editor.Show();
				h.Pump();
				Assert.Equal("Credentials are set", h.Text("mCredentialsInformation"));
				Assert.False(h.Shown("mCopyCredentials"));
			}
		}

		[Fact]
		public void CancelStoresNothingAndAnonymousLoginClearsTheStatus()
		{
			using (var h = new Harness(Ftp))
			{
				// Types a user name and then cancels, so nothing may be stored.
				h.Answer<Form>(form => { form.Controls.Find("mUser", true)[0].Text = "bob"; return DialogResult.Cancel; });
				h.Click("mLogin");
				Assert.Equal("Please set credentials", h.Text("mCredentialsInformation"));
				h.Click("sync_attribute_AnonymousLogin");
				Assert.Equal(string.Empty, h.Text("mCredentialsInformation"));
				Assert.False(h.Enabled("mLogin"));
			}
		}

		[Fact]
		public void ForSftpAUserNameAloneCountsAsSet()
		{
			using (var h = new Harness("Type=\"sftp\" Host=\"sftp.example.com\" Port=\"22\" Directory=\"d\""))
			{
				// For SFTP an empty password with a user name is enough.
				h.AnswerForm("mUser", "bob", "mPassword", "");
				h.Click("mLogin");
				Assert.Equal("Credentials are set", h.Text("mCredentialsInformation"));
			}
		}

		[Fact]
		public void ThePagesPublicCallsKeepAndClearCredentialsAndRaiseItsEvents()
		{
			using (var h = new Harness(Ftp))
			{
				var page = h.Get<BasicDialogPage>("BasicDialogPage");
				IDestinationDialog dialog = page;
				int cleared = 0, changed = 0;
				dialog.CacheCleared += (s, e) => cleared++;
				dialog.CredentialsChanged += (s, e) => changed++;

				dialog.SaveCredentials("ftp.example.com", "ann", "pw");
				dialog.GetCredentials("ftp.example.com", out string user, out string pass);
				Assert.Equal(("ann", "pw"), (user, pass));
				Assert.True(dialog.HasCredentials);

				dialog.ClearCredentials();
				dialog.GetCredentials("ftp.example.com", out user, out pass);
				Assert.Null(user);
				Assert.False(dialog.HasCredentials);

				h.AnswerForm("mUser", "bob", "mPassword", "secret");
				h.Click("mLogin");
				// Totals over the direct calls and the login together: each event fires exactly
				// once.
				Assert.Equal((1, 1), (cleared, changed));

				IDestinationProvider provider = ComponentLoader.TryLoadSalesforceDestinationProvider();
				// The provider's host name is copied into the Host field.
				dialog.SyncCommonHostWithProvider(provider, true);
				Assert.Equal(provider.GetHostName(true), h.Text("sync_attribute_Host"));
			}
		}

		[Fact]
		public void KeyPasswordsAreWrittenEncryptedAndLegacyNamesAreRead()
		{
			string key = Path.GetTempFileName();
			// The key path is a real temporary file, and the password is stored encrypted under
			// the legacy SftpPublicKey names.
			string attributes = "Type=\"sftp\" Host=\"h\" Port=\"22\" Directory=\"d\" SftpAuthentication=\"authentication-public-key\""
				+ " SftpPublicKeyFile=\"" + key + "\" SftpPublicKeyPassword=\"" + DataProtectionHelper.Encrypt("old") + "\"";
			using (var h = new Harness(attributes))
			{
				Assert.Equal("old", h.Text("sync_attribute_SftpPrivateKeyPassword"));
				// A caller's default is used only when neither name is stored, and is not decrypted.
				Assert.Equal(key, h.Editor.TryGetProperty(new PropertyPath("attribute", "SftpPrivateKeyFile"), ""));
				Assert.Equal("old", h.Editor.TryGetProperty(new PropertyPath("attribute", "SftpPrivateKeyPassword"), ""));
				Assert.Equal("", h.Editor.TryGetProperty(new PropertyPath("attribute", "FtpsPrivateKeyPassword"), ""));
				Assert.Equal(key, h.Text("sync_attribute_SftpPrivateKeyFile"));
				Assert.True(h.Enabled("sync_attribute_SftpPrivateKeyFile"));
				h.Type("sync_attribute_SftpPrivateKeyPassword", "new");
				Assert.True(h.Save());
				Assert.Equal(key, h.Saved("SftpPrivateKeyFile"));
				// Saving rewrites the legacy names and the legacy authentication value to the
				// private key file form.
				Assert.Equal("authentication-private-key-file", h.Saved("SftpAuthentication"));
				Assert.NotEqual("new", h.Saved("SftpPrivateKeyPassword"));
				Assert.Equal("new", DataProtectionHelper.Decrypt(h.Saved("SftpPrivateKeyPassword")));
			}
			// Deleted only after the harness has closed the editor.
			File.Delete(key);
		}
	}
}
