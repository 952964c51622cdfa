// Stand-in for the host program's AppKit: the application, its editors, the property dialog
// and its property bag, and the host's messages. Only what the kit uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.CommonInterfacesKit.SourceControl;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// The host's one way of showing a modal window (a Form or a CommonDialog) or a message
	/// (any other object, shown as text). A test may answer in the user's place.
	/// </summary>
	public static class HostUI
	{
		public static Func<object, IWin32Window, DialogResult> ShowModal = (d, owner) =>
			d is Form f ? f.ShowDialog(owner)
			: d is CommonDialog cd ? cd.ShowDialog(owner)
			: MessageBox.Show(owner, d.ToString());
	}

	/// <summary>Lays out the host's small forms: their controls top to bottom, then OK and Cancel.</summary>
	internal static class HostForms
	{
		internal static void Layout(Form form, Control[] controls)
		{
			var ok = new Button { Name = "mOK", Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Name = "mCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
			var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
			foreach (Control c in controls)
			{
				c.Width = 300;
			}
			panel.Controls.AddRange(controls);
			panel.Controls.Add(ok);
			panel.Controls.Add(cancel);
			form.Controls.Add(panel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.AutoSize = true;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
		}
	}

	public partial class Application
	{
		public static Application Shared { get; } = new Application();

		/// <summary>The project's editor, set by the host.</summary>
		public Editor PrimaryEditor { get; set; }
	}

	public class Editor : Form
	{
		private ISourceControlProvider mSourceControlProvider;
		private bool mDetected;

		public Url CurrentUrl { get; set; }

		public Url ProjectRootUrl { get; set; }

		/// <summary>The source control binding of the project folder, or null.</summary>
		public ISourceControlProvider SourceControlProvider
		{
			get
			{
				if (!mDetected && ProjectRootUrl != null)
				{
					mDetected = true;
					mSourceControlProvider = Application.Shared.TryDetectGitProvider(ProjectRootUrl);
				}
				return mSourceControlProvider;
			}
		}
	}

	/// <summary>
	/// Edits an XML file whose root element's attributes are the properties (path attribute/X),
	/// through property pages shown one at a time under a tool strip.
	/// </summary>
	public abstract class PropertiesEditor : Editor
	{
		private XmlDocument mDocument;
		private readonly Panel mPagePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

		protected PropertiesEditor()
		{
			PropertiesDialog = new PropertiesDialog(this);
			Size = new Size(1000, 1000);
		}

		public PropertiesDialog PropertiesDialog { get; }

		public string StartupPage { get; set; }

		public bool HideExtension { get; set; }

		public Image SmallTypeImage { get; set; }

		public string HelpSystemCSHID { get; set; }

		public virtual string RegistryRoot
		{
			get { return GetType().Name; }
		}

		public virtual string TypeLabel
		{
			get { return string.Empty; }
		}

		public Image LoadSmallImageForExtension(string extension)
		{
			return new Bitmap(16, 16);
		}

		/// <summary>Opens the file; one that doesn't exist yet opens empty.</summary>
		public void Open(Url url)
		{
			CurrentUrl = url;
			mDocument = new XmlDocument();
			if (url.DoesFileExist())
			{
				mDocument.Load(url.ToFileSystemPath());
			}
			else
			{
				mDocument.AppendChild(mDocument.CreateElement("CatapultDestination"));
			}
			string name = url.ToFileSystemPath();
			Text = (HideExtension ? Path.GetFileNameWithoutExtension(name) : Path.GetFileName(name)) + " - " + TypeLabel;
		}

		public virtual void Init()
		{
			LoadPropertyPages();
		}

		protected abstract void LoadPropertyPages();

		protected virtual void BuildStandardToolStripItems(ToolStrip strip)
		{
			strip.Items.Add(new ToolStripButton("Save", null, (s, e) => Save()) { Name = "Save" });
		}

		protected override void OnShown(EventArgs e)
		{
			var strip = new ToolStrip();
			BuildStandardToolStripItems(strip);
			Controls.Add(mPagePanel);
			Controls.Add(strip);
			base.OnShown(e);
			PropertiesDialog.ShowPage(StartupPage, mPagePanel);
		}

		/// <summary>Validates and accepts the pages, then writes the file, making its folder if missing.</summary>
		public bool Save()
		{
			if (!PropertiesDialog.Accept())
			{
				return false;
			}
			FileSystem.Shared.TryCreateDirectory(CurrentUrl.ToFolder());
			mDocument.Save(CurrentUrl.ToFileSystemPath());
			return true;
		}

		public virtual object TryGetProperty(PropertyPath path, object defValue)
		{
			XmlAttribute attribute = path.TryGetAt(0) == "attribute" ? mDocument.DocumentElement.GetAttributeNode(path.TryGetAt(1)) : null;
			return attribute != null ? attribute.Value : defValue;
		}

		public virtual void SetProperty(PropertyPath path, object value)
		{
			if (path.TryGetAt(0) != "attribute")
			{
				return;
			}
			if (value == null)
			{
				mDocument.DocumentElement.RemoveAttribute(path.TryGetAt(1));
			}
			else
			{
				mDocument.DocumentElement.SetAttribute(path.TryGetAt(1), value.ToString());
			}
		}
	}

	/// <summary>
	/// The pages of a properties editor and the property bag they share.
	/// </summary>
	public class PropertiesDialog
	{
		private readonly PropertiesEditor mEditor;
		private readonly Dictionary<string, Dialog> mPages = new Dictionary<string, Dialog>();
		private readonly List<Dialog> mOpened = new List<Dialog>();

		internal PropertiesDialog(PropertiesEditor editor)
		{
			mEditor = editor;
		}

		public PropertyBag PropertyBag { get; } = new PropertyBag();

		public Editor FindCallerEditor()
		{
			return mEditor;
		}

		public void AddPage(Dialog page, string name)
		{
			page.RootDialog = this;
			mPages.Add(name, page);
		}

		internal void ShowPage(string name, Control host)
		{
			Dialog page = mPages[name];
			page.TopLevel = false;
			page.FormBorderStyle = FormBorderStyle.None;
			page.Dock = DockStyle.Fill;
			page.AutoScroll = true;
			host.Controls.Add(page);
			mOpened.Add(page);
			page.Open(mEditor);
		}

		internal bool Accept()
		{
			if (mOpened.Any(page => !page.ValidateInput()))
			{
				return false;
			}
			mOpened.ForEach(page => page.AcceptInput());
			PropertyBag.Save(mEditor);
			return true;
		}
	}

	/// <summary>
	/// The dialog's property values, by path or by a control name less sync_ (attribute_Host).
	/// </summary>
	public class PropertyBag
	{
		private readonly Dictionary<PropertyPath, object> mValues = new Dictionary<PropertyPath, object>();

		public object this[PropertyPath path]
		{
			get { return mValues.TryGetValue(path, out object value) ? value : null; }
			set { mValues[path] = value; }
		}

		public object this[string name]
		{
			get { return this[ToPath(name)]; }
			set { this[ToPath(name)] = value; }
		}

		internal static PropertyPath ToPath(string name)
		{
			int i = name.IndexOf('_');
			return new PropertyPath(name.Substring(0, i), name.Substring(i + 1));
		}

		internal void Load(PropertiesEditor editor, IEnumerable<PropertyPath> paths)
		{
			foreach (PropertyPath path in paths)
			{
				this[path] = editor.TryGetProperty(path, null);
			}
		}

		internal void Save(PropertiesEditor editor)
		{
			foreach (KeyValuePair<PropertyPath, object> entry in mValues)
			{
				editor.SetProperty(entry.Key, entry.Value);
			}
		}
	}

	/// <summary>An entry of a dialog's list: a key, shown by its label.</summary>
	public class DialogItem
	{
		public DialogItem(string key, string label)
		{
			Key = key;
			Label = label;
		}

		public string Key { get; }

		public string Label { get; }

		public override string ToString()
		{
			return Label;
		}
	}

	public enum QuickHelpIcon
	{
		None
	}

	/// <summary>A small button that shows its help text.</summary>
	public class QuickHelpButton : Button
	{
		public string HelpText { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			HostUI.ShowModal(HelpText, FindForm());
		}
	}

	/// <summary>Reports messages to the user and hands files to the desktop.</summary>
	public class UA
	{
		private readonly IWin32Window mOwner;
		private string mMessage;

		public UA(IWin32Window owner)
		{
			mOwner = owner;
		}

		public void Format(string text)
		{
			mMessage = text;
		}

		public void ReportException()
		{
			HostUI.ShowModal(mMessage, mOwner);
		}

		/// <summary>Opens url with the desktop's program (on Unix, xdg-open); false where there is none.</summary>
		public bool TrySendFile(string verb, Url url)
		{
			try
			{
				ProcessStartInfo info = Environment.OSVersion.Platform == PlatformID.Unix
					? new ProcessStartInfo("xdg-open", "\"" + url.ToString().Replace("\"", "\\\"") + "\"") { UseShellExecute = false }
					: new ProcessStartInfo(url.ToString()) { UseShellExecute = true };
				Process.Start(info)?.Dispose();
				return true;
			}
			catch (System.ComponentModel.Win32Exception)
			{
				return false;
			}
		}
	}
}

namespace TELTATRO.AppKit.Extensions
{
	public static class TableLayoutPanelExtensions
	{
		/// <summary>Opens one new row per control at row, moving the rows below down.</summary>
		public static void InsertRows(this TableLayoutPanel panel, int row, IList<Control> controls)
		{
			panel.SuspendLayout();
			foreach (Control c in panel.Controls.Cast<Control>().ToList())
			{
				if (panel.GetRow(c) >= row)
				{
					panel.SetRow(c, panel.GetRow(c) + controls.Count);
				}
			}
			for (int i = 0; i < controls.Count; i++)
			{
				panel.RowStyles.Insert(row + i, new RowStyle(SizeType.AutoSize));
				panel.RowCount++;
				panel.Controls.Add(controls[i], 0, row + i);
			}
			panel.ResumeLayout();
		}
	}
}
