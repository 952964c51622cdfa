/*
 * Opens destination files of several types and checks which groups and fields the editor shows. It
 * also checks how choosing a type fills defaults, how the upload options depend on each other, and
 * what Save writes or refuses. Each test builds its own Harness and reads the saved root
 * attributes back through Saved.
 */
using System.IO;
using System.Windows.Forms;
using TELTATRO.AppKit;
using Xunit;

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>Open, choose a type, upload options, save.</summary>
	public class EditorTests
	{
		private const string Ftp = "Type=\"ftp\" Host=\"ftp.example.com\" Directory=\"site/docs\" Comment=\"Hand written\"";

		/// <summary>
		/// Key of the selected DialogItem, or null when nothing is selected.
		/// </summary>
		private static string Key(Harness h, string name) => ((h.Get<ComboBox>(name).SelectedItem) as DialogItem)?.Key;

		[Fact]
		public void OpensSavedDestinationWithItsValuesAndGroups()
		{
			using (var h = new Harness(Ftp))
			{
				Assert.Equal("ftp", Key(h, "sync_attribute_Type"));
				Assert.Equal("ftp.example.com", h.Text("sync_attribute_Host"));
				Assert.Equal("site/docs", h.Text("sync_attribute_Directory"));
				Assert.Equal("Hand written", h.Text("sync_attribute_Comment"));
				Assert.True(h.Shown("mServerGroup") && h.Shown("mCredentialsGroup"));
				Assert.False(h.Shown("mSftpSettings") || h.Shown("mFTPSSettings") || h.Shown("mSourceControl"));
				// The title is the destination file name without its extension (Dest from
				// Dest.destination), followed by the editor's name.
				Assert.Equal("Dest - Destination Editor", h.Editor.Text);
			}
		}

		[Fact]
		public void SavedFtpsWithUnknownValidationIsResetToHostAddress()
		{
			using (var h = new Harness("Type=\"ftps\" Host=\"h\" Directory=\"d\" FtpsServerValidation=\"validation-bogus\""))
			{
				// An unrecognized validation value is replaced on open, and the replacement is
				// what Save writes.
				Assert.Equal("validation-host-address", Key(h, "sync_attribute_FtpsServerValidation"));
				Assert.True(h.Shown("mFTPSSettings"));
				// Host address validation leaves the certificate file field disabled.
				Assert.False(h.Enabled("sync_attribute_FtpsCertificateFile"));
				Assert.True(h.Save());
				Assert.Equal("validation-host-address", h.Saved("FtpsServerValidation"));
			}
		}

		[Fact]
		public void ChoosingATypeRelaysThePageAndFillsItsDefaults()
		{
			using (var h = new Harness(Ftp))
			{
				h.Select("sync_attribute_Type", "sftp");
				// sftp fills port 22 and hides the FTP connection mode.
				Assert.Equal("22", h.Text("sync_attribute_Port"));
				Assert.True(h.Shown("mSftpSettings"));
				Assert.False(h.Shown("sync_attribute_ConnectionMode"));
				Assert.Equal("validation-none", Key(h, "sync_attribute_SftpServerValidation"));

				h.Select("sync_attribute_Type", "ftps");
				Assert.True(h.Shown("mFTPSSettings"));
				Assert.Equal("validation-host-address", Key(h, "sync_attribute_FtpsServerValidation"));

				h.Select("sync_attribute_Type", "file");
				// The file type clears the host and sets the folder to public_html.
				Assert.Equal(string.Empty, h.Text("sync_attribute_Host"));
				Assert.Equal("public_html", h.Text("sync_attribute_Directory"));
				Assert.False(h.Shown("mServerGroup") || h.Shown("mCredentialsGroup"));

				h.Select("sync_attribute_Type", "elastic");
				Assert.True(h.Shown("mSearchDestinationGroup"));
				Assert.False(h.Shown("mViewGroup") || h.Shown("mUploadGroup"));
			}
		}

		[Fact]
		public void AnUnknownSavedTypeIsReportedAndHidesTheGroups()
		{
			using (var h = new Harness("Type=\"gopher\" Host=\"h\""))
			{
				Assert.True(h.Shown("mUnsupportedType"));
				Assert.Equal("gopher is an unsupported destination type.", h.Text("mUnsupportedType"));
				Assert.False(h.Shown("mServerGroup") || h.Shown("mUploadGroup"));
			}
		}

		[Fact]
		public void UncheckingUploadLogFileUnchecksAndDisablesItsOptions()
		{
			using (var h = new Harness(Ftp))
			{
				// Both options start checked when the file does not name them.
				Assert.True(h.Checked("sync_attribute_RemoveStale") && h.Checked("sync_attribute_ChangedOnly"));
				h.Click("sync_attribute_UploadLogFile");
				Assert.False(h.Checked("sync_attribute_RemoveStale") || h.Checked("sync_attribute_ChangedOnly"));
				Assert.False(h.Enabled("sync_attribute_RemoveStale") || h.Enabled("sync_attribute_ChangedOnly"));
				Assert.True(h.Save());
				// Unchecked options are saved as the text False.
				Assert.Equal("False", h.Saved("UploadLogFile"));
				Assert.Equal("False", h.Saved("RemoveStale"));
			}
		}

		[Fact]
		public void SaveWritesANewFileWithTheChosenTypeInAFolderThatDoesNotExistYet()
		{
			// A null attributes string opens a new destination in a subfolder that does not exist
			// yet.
			using (var h = new Harness(null, destination: "Destinations/Web.destination"))
			{
				Assert.False(Directory.Exists(Path.GetDirectoryName(h.DestinationFile)));
				h.Select("sync_attribute_Type", "sftp");
				h.Type("sync_attribute_Host", "sftp.example.com");
				Assert.True(h.Save());
				Assert.Equal("sftp", h.Saved("Type"));
				Assert.Equal("sftp.example.com", h.Saved("Host"));
				// Port and folder come from the sftp defaults, since only the type and host were
				// set.
				Assert.Equal("22", h.Saved("Port"));
				Assert.Equal("public_html", h.Saved("Directory"));
			}
		}

		[Fact]
		public void SaveRefusesAHostWithASlashAndAnSftpPortThatIsNoNumber()
		{
			using (var h = new Harness(Ftp))
			{
				h.Type("sync_attribute_Host", "ftp.example.com/docs");
				Assert.False(h.Save());
				Assert.Contains("only contain the name of the server", h.Messages[0]);
				// A refused save leaves the file as it was.
				Assert.Equal("ftp.example.com", h.Saved("Host"));

				// The host is fixed first, so the empty port is the only reason the second save
				// fails.
				h.Type("sync_attribute_Host", "sftp.example.com");
				h.Select("sync_attribute_Type", "sftp");
				h.Type("sync_attribute_Port", "");
				Assert.False(h.Save());
				Assert.Equal("ftp", h.Saved("Type"));
			}
		}
	}
}
