// Stand-in for the host program's PublishingKit: the password safe, publisher settings, the
// login dialog and the file system transporter's folder check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RegistryKey = Microsoft.Win32.RegistryKey;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.PublishingKit
{
	public enum PublishConnectionModes
	{
		Active,
		Passive
	}

	/// <summary>
	/// Credentials by host and folder, kept encrypted in the values of folder under a registry
	/// root. A null root keeps nothing.
	/// </summary>
	public class PasswordSafe
	{
		private readonly string mFolder;
		private readonly Registry mRoot;
		private readonly Dictionary<string, string> mEntries = new Dictionary<string, string>();

		public PasswordSafe(string folder, Registry registryRoot)
		{
			mFolder = folder;
			mRoot = registryRoot;
		}

		public void Load()
		{
			mEntries.Clear();
			if (mRoot == null)
			{
				return;
			}
			using (RegistryKey key = mRoot.CreateSubKey(mFolder))
			{
				foreach (string name in key.GetValueNames())
				{
					mEntries[name] = DataProtectionHelper.Decrypt((string)key.GetValue(name));
				}
			}
		}

		public void Save()
		{
			if (mRoot == null)
			{
				return;
			}
			using (RegistryKey key = mRoot.CreateSubKey(mFolder))
			{
				foreach (string name in key.GetValueNames())
				{
					key.DeleteValue(name);
				}
				foreach (KeyValuePair<string, string> entry in mEntries)
				{
					key.SetValue(entry.Key, DataProtectionHelper.Encrypt(entry.Value));
				}
			}
		}

		public bool LookupCredential(string host, string directory, out string user, out string password)
		{
			user = password = null;
			if (!mEntries.TryGetValue(Key(host, directory), out string entry))
			{
				return false;
			}
			string[] parts = entry.Split(new[] { '\n' }, 2);
			user = parts[0];
			password = parts[1];
			return true;
		}

		public void AddCredential(string host, string directory, string user, string password)
		{
			mEntries[Key(host, directory)] = user + "\n" + password;
		}

		public void RemoveCredential(string host, string directory)
		{
			mEntries.Remove(Key(host, directory));
		}

		private static string Key(string host, string directory)
		{
			return (host ?? string.Empty) + "|" + (directory ?? string.Empty);
		}
	}

	/// <summary>A destination's connection settings.</summary>
	public class Publisher
	{
		public const string SafeRegistryFolder = "Passwords";

		public string Type { get; private set; }

		public string Host { get; set; }

		public string Directory { get; set; }

		public string Domain { get; set; }

		public string User { get; set; }

		public string Password { get; set; }

		public string CredentialDirectory
		{
			get { return GetCredentialDirectory(Type, Directory); }
		}

		public static Publisher Create(string type)
		{
			return new Publisher { Type = type };
		}

		/// <summary>The folder credentials are kept under: the folder without surrounding slashes.</summary>
		public static string GetCredentialDirectory(string type, string directory)
		{
			return (directory ?? string.Empty).Trim('/', '\\');
		}
	}

	/// <summary>Asks for a domain, user and password for a publisher.</summary>
	public class LoginDialog : Form
	{
		private readonly TextBox mDomain = new TextBox { Name = "mDomain" };
		private readonly TextBox mUser = new TextBox { Name = "mUser" };
		private readonly TextBox mPassword = new TextBox { Name = "mPassword", UseSystemPasswordChar = true };
		private readonly CheckBox mAnonymous = new CheckBox { Name = "mAnonymous", Text = "Anonymous Login" };

		public LoginDialog()
		{
			Text = "Login";
			HostForms.Layout(this, new Control[] { new Label { Text = "Domain:" }, mDomain, new Label { Text = "User:" }, mUser,
				new Label { Text = "Password:" }, mPassword, mAnonymous });
		}

		public string RegistryFolder { get; set; }

		public Registry PasswordRegistryRoot { get; set; }

		public Publisher LoginProvider { get; set; }

		public bool DisplayAnonymousLogin
		{
			get { return mAnonymous.Visible; }
			set { mAnonymous.Visible = value; }
		}

		public bool PersistCredentials { get; set; }

		public string AlternateTitle
		{
			get { return Text; }
			set { Text = value; }
		}

		public DialogResult Run(IWin32Window owner)
		{
			mDomain.Text = LoginProvider.Domain;
			mUser.Text = LoginProvider.User;
			mPassword.Text = LoginProvider.Password;
			DialogResult result = HostUI.ShowModal(this, owner);
			if (result == DialogResult.OK)
			{
				LoginProvider.Domain = mDomain.Text;
				LoginProvider.User = mAnonymous.Checked ? null : mUser.Text;
				LoginProvider.Password = mAnonymous.Checked ? null : mPassword.Text;
				if (PersistCredentials)
				{
					var safe = new PasswordSafe(RegistryFolder, PasswordRegistryRoot);
					safe.Load();
					safe.AddCredential(LoginProvider.Host, LoginProvider.CredentialDirectory, LoginProvider.User, LoginProvider.Password);
					safe.Save();
				}
			}
			return result;
		}
	}

	public static class FileSystemFileTransporter
	{
		/// <summary>
		/// False, with a message, for an empty folder, the project folder or a folder that holds it.
		/// A relative folder is taken under the project folder.
		/// </summary>
		public static bool CheckValidDirectory(string outputPath, string projectPath)
		{
			string message = null;
			if (string.IsNullOrWhiteSpace(outputPath))
			{
				message = "Please enter a destination folder.";
			}
			else if (new Url(Path.Combine(projectPath, outputPath), UrlParseOptions.Default, UriKind.RelativeOrAbsolute)
				.IsPrefixOf(new Url(projectPath, UrlParseOptions.Default, UriKind.Absolute)))
			{
				message = "The destination folder can't be the project folder or a folder that holds it.";
			}
			if (message == null)
			{
				return true;
			}
			HostUI.ShowModal(message, null);
			return false;
		}
	}
}
