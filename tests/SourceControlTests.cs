/*
 * Checks source control destinations against real Git repositories created in the harness folder.
 * OpenScm builds a repository with an origin remote, then switches an FTP destination to source
 * control, so each test starts from a fresh type change. Binding comes either from detecting the
 * work tree that holds the typed folder or from creating a new repository there, and it sets the
 * provider, the repository path and the folder's root inside it. Remote and login controls depend
 * on the push option. Credentials are stored on the BasicDialogPage and keyed by repository path.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.AppKit;
using Xunit;

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>Source control destinations on Git.</summary>
	public class SourceControlTests
	{
		/// <summary>
		/// The caller owns the returned harness and must dispose it. The repository is created
		/// before the type switch.
		/// </summary>
		private static Harness OpenScm(out string repository)
		{
			var h = new Harness("Type=\"ftp\" Host=\"h\" Directory=\"d\"");
			repository = Path.Combine(h.Folder, "repo");
			Harness.Git(repository, "init -q");
			Harness.Git(repository, "remote add origin https://example.com/site.git");
			h.Select("sync_attribute_Type", "scm");
			return h;
		}

		/// <summary>
		/// Returns the remote repository combo items as strings, in combo order.
		/// </summary>
		private static string[] Remotes(Harness h) => h.Get<ComboBox>("sync_attribute_RemoteRepository").Items.Cast<object>().Select(i => i.ToString()).ToArray();

		[Fact]
		public void DetectBindsAFolderInAGitWorkTreeUntilTheFolderChanges()
		{
			string repository;
			using (var h = OpenScm(out repository))
			{
				// Switching to source control empties the folder, and Detect stays disabled until
				// a folder is typed.
				Assert.Equal(string.Empty, h.Text("sync_attribute_Directory"));
				Assert.False(h.Enabled("mDetectButton"));
				// For repo/docs, the repository is repo and the root is "/docs", the folder's path
				// inside the work tree with a leading slash. Once bound, Detect and Bind both
				// disable.
				h.Type("sync_attribute_Directory", Path.Combine(repository, "docs"));
				h.Click("mDetectButton");
				Assert.Equal("Git", h.Text("sync_attribute_ProviderType"));
				Assert.Equal(repository, h.Text("sync_attribute_Database"));
				Assert.Equal("/docs", h.Text("sync_attribute_DatabaseRoot"));
				Assert.False(h.Enabled("mDetectButton") || h.Enabled("mBindButton"));
				Assert.Equal(new[] { "origin" }, Remotes(h));
				Assert.True(h.Save());
				Assert.Equal(repository, h.Saved("Database"));

				// Typing a folder outside the repository drops the binding. Detect then finds
				// nothing, and Save is refused with a message that names the binding.
				h.Type("sync_attribute_Directory", Path.Combine(h.Folder, "elsewhere"));
				Assert.Equal(string.Empty, h.Text("sync_attribute_ProviderType") + h.Text("sync_attribute_Database"));
				h.Click("mDetectButton");
				Assert.Equal(string.Empty, h.Text("sync_attribute_ProviderType"));
				Assert.False(h.Save());
				Assert.Contains("Binding", h.Messages.Last());
			}
		}

		[Fact]
		public void NewMakesTheFolderARepositoryAndBindsIt()
		{
			string repository;
			using (var h = OpenScm(out repository))
			{
				string folder = Path.Combine(h.Folder, "new", "site");
				h.Type("sync_attribute_Directory", folder);
				// The confirmation form is answered with OK. Bind then creates a .git folder in
				// the new folder, whose root is "/".
				h.Answer<Form>(form => DialogResult.OK);
				h.Click("mBindButton");
				Assert.True(Directory.Exists(Path.Combine(folder, ".git")));
				Assert.Equal("Git", h.Text("sync_attribute_ProviderType"));
				Assert.Equal(folder, h.Text("sync_attribute_Database"));
				Assert.Equal("/", h.Text("sync_attribute_DatabaseRoot"));
			}
		}

		[Fact]
		public void RemotesArePushedToAddedToAndLoggedInTo()
		{
			string repository;
			using (var h = OpenScm(out repository))
			{
				h.Type("sync_attribute_Directory", repository);
				h.Click("mDetectButton");
				// All remote and login controls stay disabled until the push option is clicked.
				Assert.False(h.Enabled("sync_attribute_RemoteRepository") || h.Enabled("mRemoteButton") || h.Enabled("mLogin"));
				h.Click("sync_attribute_PushToRemote");
				Assert.True(h.Enabled("sync_attribute_RemoteRepository") && h.Enabled("mRemoteButton"));

				h.AnswerForm("mRemoteName", "backup", "mRemoteUrl", "git@example.com:site.git");
				h.Click("mRemoteButton");
				// Sorted before comparing because the combo's order of the new and the existing
				// remote isn't asserted.
				Assert.Equal(new[] { "backup", "origin" }, Remotes(h).OrderBy(r => r).ToArray());

				h.Select("sync_attribute_RemoteRepository", "backup");
				h.AnswerForm("mPrivateKeyFile", "/keys/id_rsa", "mPublicKeyFile", "/keys/id_rsa.pub", "mPassword", "pw");
				h.Click("mLogin");
				var page = h.Get<BasicDialogPage>("BasicDialogPage");
				page.GetCredentials(repository, out string user, out string pass);
				// Key login stores the private key path joined to the password with ';' as the
				// user, and the public key path as the password.
				Assert.Equal(("/keys/id_rsa;pw", "/keys/id_rsa.pub"), (user, pass));

				h.Select("sync_attribute_RemoteRepository", "origin");
				// A user and password login on origin replaces the key credentials held under the
				// same repository key.
				h.AnswerForm("mUser", "bob", "mPassword", "secret");
				h.Click("mLogin");
				page.GetCredentials(repository, out user, out pass);
				Assert.Equal(("bob", "secret"), (user, pass));
				Assert.Equal("Credentials are set", h.Text("mCredentialsInformation"));
			}
		}

		[Fact]
		public void AFolderInsideAGitProjectIsDetectedAsItIsTyped()
		{
			// Here the Project folder under h.Folder lies in a Git work tree. Typing a folder
			// inside it binds at once without Detect, so Bind stays disabled.
			using (var h = new Harness("Type=\"scm\" Directory=\"\"", gitProject: true))
			{
				string folder = Path.Combine(h.Folder, "Project", "Output");
				h.Type("sync_attribute_Directory", folder);
				Assert.Equal("Git", h.Text("sync_attribute_ProviderType"));
				Assert.Equal("/Output", h.Text("sync_attribute_DatabaseRoot"));
				Assert.False(h.Enabled("mBindButton"));
			}
		}
	}
}
