// Stand-in for the host program's file and folder pickers (FileBrowserKit, AppKit) and its
// certificate viewer (SharePointKit), on WinForms' own dialogs.
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.FileBrowserKit
{
	public class FileExplorerFileDialog : IDisposable
	{
		private readonly OpenFileDialog mDialog = new OpenFileDialog { CheckFileExists = true };

		public bool CanSelectFolder { get; set; }

		public string Text
		{
			get { return mDialog.Title; }
			set { mDialog.Title = value; }
		}

		public IUrl SelectedUrl { get; private set; }

		public static IUrl SelectUrl(IWin32Window owner, string title)
		{
			using (var d = new FileExplorerFileDialog { Text = title })
			{
				return d.Run(owner) == DialogResult.OK ? d.SelectedUrl : null;
			}
		}

		/// <summary>Adds a filter of extensions separated by ';', such as "cer;pem".</summary>
		public void AddFilterExtensionList(string name, string extensions)
		{
			string patterns = string.Join(";", extensions.Split(';').Select(e => "*." + e));
			mDialog.Filter = (string.IsNullOrEmpty(mDialog.Filter) ? string.Empty : mDialog.Filter + "|") + name + " (" + patterns + ")|" + patterns;
		}

		public DialogResult Run(IWin32Window owner)
		{
			DialogResult result = HostUI.ShowModal(mDialog, owner);
			SelectedUrl = result == DialogResult.OK ? new Url(mDialog.FileName, UrlParseOptions.Default, UriKind.Absolute) : null;
			return result;
		}

		public void Dispose()
		{
			mDialog.Dispose();
		}
	}

	public interface IFolderDialog : IDisposable
	{
		IUrl SelectFolder(IWin32Window owner, string title, string key);
	}

	internal class FolderDialog : IFolderDialog
	{
		private readonly FolderBrowserDialog mDialog = new FolderBrowserDialog();

		public IUrl SelectFolder(IWin32Window owner, string title, string key)
		{
			mDialog.Description = title;
			return HostUI.ShowModal(mDialog, owner) == DialogResult.OK
				? new Url(mDialog.SelectedPath, UrlParseOptions.Default, UriKind.Absolute) : null;
		}

		public void Dispose()
		{
			mDialog.Dispose();
		}
	}

	public static class AppComponentLoader
	{
		public static IFolderDialog TryLoadFolderDialog()
		{
			return new FolderDialog();
		}
	}
}

namespace TELTATRO.SharePointKit
{
	public static class CertificateViewer
	{
		/// <summary>Lists the current user's certificates.</summary>
		public static void ShowCertificateManager(IWin32Window owner)
		{
			var list = new ListBox { Name = "mCertificates", Dock = DockStyle.Fill };
			using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
			{
				store.Open(OpenFlags.ReadOnly);
				foreach (X509Certificate2 certificate in store.Certificates)
				{
					list.Items.Add(certificate.Subject + "  (" + certificate.NotAfter.ToShortDateString() + ")");
				}
			}
			using (var form = new Form { Text = "Certificates", Width = 500, Height = 300 })
			{
				form.Controls.Add(list);
				HostUI.ShowModal(form, owner);
			}
		}
	}
}
