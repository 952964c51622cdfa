// Stand-in for the host program's source control layer (CommonInterfacesKit.SourceControl and
// the AppKit calls that find providers), on the machine's git command: Git is its one provider.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TELTATRO.CommonInterfacesKit.SourceControl;
using TELTATRO.CoreKit;

namespace TELTATRO.CommonInterfacesKit.SourceControl
{
	public interface ISourceControlProvider : IDisposable
	{
		Url WorkingFolder { get; }

		string ProviderType { get; }

		/// <summary>The repository's folder.</summary>
		string Database { get; }

		/// <summary>The bound folder's path inside the repository, / at its top.</summary>
		string DatabaseRoot { get; }

		string User { get; }

		string Password { get; }

		bool IsGit { get; }

		bool EnableCredentialSave();
	}

	public interface IDistributedProvider
	{
		/// <summary>Remote name to URL.</summary>
		IDictionary<string, string> Remotes { get; }

		bool RunRemoteRepositoryDialog();
	}

	public enum SourceControlBindingMode
	{
		Link
	}

	public interface ISourceControlBinder
	{
		SourceControlBindingMode Mode { get; set; }

		string ProviderType { get; }

		string Database { get; }

		string DatabaseRoot { get; }

		string User { get; }

		string Password { get; }

		bool RunBindDialog(IWin32Window owner, Url folder, object parent, UrlList files, bool showFolder, bool readOnly);
	}
}

namespace TELTATRO.AppKit
{
	public partial class Application
	{
		/// <summary>The Git work tree holding url (which need not exist yet), or null.</summary>
		public ISourceControlProvider TryDetectGitProvider(Url url)
		{
			string path = Url.FullPath(url);
			string existing = path;
			while (existing != null && !Directory.Exists(existing))
			{
				existing = Path.GetDirectoryName(existing);
			}
			string top = existing == null ? null : Git.Run(existing, "rev-parse --show-toplevel");
			if (top == null)
			{
				return null;
			}
			top = Path.GetFullPath(top.Trim());
			string root = path.Length > top.Length ? path.Substring(top.Length).Replace('\\', '/') : "/";
			return new GitProvider(url, top, root);
		}

		public ISourceControlProvider TryDetectSourceControlProvider(Url url, bool searchParents, bool showErrors)
		{
			return TryDetectGitProvider(url);
		}

		public ISourceControlProvider TryLoadSourceControlProvider(string name, Url database, Url databaseRoot, Url folder, string providerType, IWin32Window owner)
		{
			if (providerType != "Git")
			{
				return null;
			}
			if (!database.DoesDirectoryExist())
			{
				return TryDetectGitProvider(folder);
			}
			return Git.Run(database.ToFileSystemPath(), "rev-parse --git-dir") == null ? null
				: new GitProvider(folder, Url.FullPath(database), databaseRoot.ToString());
		}

		public ISourceControlBinder CreateSourceControlBinder()
		{
			return new GitBinder();
		}
	}

	internal static class Git
	{
		/// <summary>Runs git in folder; its output, or null when it fails.</summary>
		internal static string Run(string folder, string arguments)
		{
			var info = new ProcessStartInfo("git", arguments)
			{
				WorkingDirectory = folder,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			using (Process git = Process.Start(info))
			{
				string output = git.StandardOutput.ReadToEnd();
				git.StandardError.ReadToEnd();
				git.WaitForExit();
				return git.ExitCode == 0 ? output : null;
			}
		}

		internal static string Quote(string s)
		{
			return "\"" + s.Replace("\"", "\\\"") + "\"";
		}
	}

	internal class GitProvider : ISourceControlProvider, IDistributedProvider
	{
		internal GitProvider(Url workingFolder, string database, string databaseRoot)
		{
			WorkingFolder = workingFolder;
			Database = database;
			DatabaseRoot = databaseRoot;
		}

		public Url WorkingFolder { get; }

		public string ProviderType
		{
			get { return "Git"; }
		}

		public string Database { get; }

		public string DatabaseRoot { get; }

		public string User
		{
			get { return null; }
		}

		public string Password
		{
			get { return null; }
		}

		public bool IsGit
		{
			get { return true; }
		}

		public bool EnableCredentialSave()
		{
			return true;
		}

		public IDictionary<string, string> Remotes
		{
			get
			{
				var remotes = new Dictionary<string, string>();
				foreach (string line in (Git.Run(Database, "remote -v") ?? string.Empty).Split('\n'))
				{
					string[] parts = line.Split('\t', ' ');
					if (parts.Length >= 2)
					{
						remotes[parts[0]] = parts[1];
					}
				}
				return remotes;
			}
		}

		/// <summary>Asks for a remote's name and URL and adds it (git remote add).</summary>
		public bool RunRemoteRepositoryDialog()
		{
			var name = new TextBox { Name = "mRemoteName" };
			var url = new TextBox { Name = "mRemoteUrl" };
			using (var form = new Form { Text = "Add Remote Repository" })
			{
				HostForms.Layout(form, new Control[] { new Label { Text = "Name:" }, name, new Label { Text = "URL:" }, url });
				if (HostUI.ShowModal(form, null) != DialogResult.OK)
				{
					return false;
				}
			}
			if (Git.Run(Database, "remote add " + Git.Quote(name.Text) + " " + Git.Quote(url.Text)) == null)
			{
				HostUI.ShowModal("The remote repository could not be added.", null);
				return false;
			}
			return true;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>Binds a folder to a new Git repository made in it (git init).</summary>
	internal class GitBinder : ISourceControlBinder
	{
		public SourceControlBindingMode Mode { get; set; }

		public string ProviderType { get; private set; }

		public string Database { get; private set; }

		public string DatabaseRoot { get; private set; }

		public string User
		{
			get { return null; }
		}

		public string Password
		{
			get { return null; }
		}

		public bool RunBindDialog(IWin32Window owner, Url folder, object parent, UrlList files, bool showFolder, bool readOnly)
		{
			string path = Url.FullPath(folder);
			using (var form = new Form { Text = "New Git Repository" })
			{
				HostForms.Layout(form, new Control[] { new Label { Text = "Make " + path + " a Git repository?", AutoSize = true } });
				if (HostUI.ShowModal(form, owner) != DialogResult.OK || Git.Run(path, "init") == null)
				{
					return false;
				}
			}
			ProviderType = "Git";
			Database = path;
			DatabaseRoot = "/";
			return true;
		}
	}

	/// <summary>Asks for an SSH key pair and its password.</summary>
	public class CertificateLogin : Form
	{
		private readonly TextBox mPrivateKeyFile = new TextBox { Name = "mPrivateKeyFile" };
		private readonly TextBox mPublicKeyFile = new TextBox { Name = "mPublicKeyFile" };
		private readonly TextBox mPassword = new TextBox { Name = "mPassword", UseSystemPasswordChar = true };
		private readonly CheckBox mSaveToSshFolder = new CheckBox { Name = "mSaveToSshFolder", Text = "Save keys to the .ssh folder" };
		private bool mShowSaveCredentials = true;

		public CertificateLogin()
		{
			Text = "SSH Key Login";
			HostForms.Layout(this, new Control[] { new Label { Text = "Private key file:" }, mPrivateKeyFile,
				new Label { Text = "Public key file:" }, mPublicKeyFile, new Label { Text = "Password:" }, mPassword, mSaveToSshFolder });
		}

		public bool ShowSaveCredentials
		{
			get { return mShowSaveCredentials; }
			set { mSaveToSshFolder.Visible = mShowSaveCredentials = value; }
		}

		public IUrl PrivateKeyFile
		{
			get { return new Url(mPrivateKeyFile.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute); }
		}

		public IUrl PublicKeyFile
		{
			get { return new Url(mPublicKeyFile.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute); }
		}

		public string Password
		{
			get { return mPassword.Text; }
		}

		public DialogResult Run(IWin32Window owner)
		{
			return HostUI.ShowModal(this, owner);
		}

		/// <summary>Copies both key files into the user's .ssh folder when the user asked for it.</summary>
		public void SaveToSshFolderIfRequested()
		{
			if (!ShowSaveCredentials || !mSaveToSshFolder.Checked)
			{
				return;
			}
			string ssh = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ssh");
			Directory.CreateDirectory(ssh);
			foreach (string file in new[] { mPrivateKeyFile.Text, mPublicKeyFile.Text })
			{
				File.Copy(file, Path.Combine(ssh, Path.GetFileName(file)), true);
			}
		}
	}
}
