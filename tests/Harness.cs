/*
 * Builds a throwaway project folder holding a destination file, opens it in the editor the way the
 * example program does, and lets tests drive controls by name and read back the saved root
 * attributes. Before the editor opens, the constructor replaces the static HostUI.ShowModal hook.
 * Each modal form or message then goes to the next queued answer or, with none queued, is logged
 * in Messages and cancelled. Because every harness overwrites that shared hook, the assembly runs
 * its tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultDestinationEditorKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>
	/// Opens a destination file the way the example does, shows the editor, and drives its
	/// controls by name. Modal windows and messages are answered by the test.
	/// </summary>
	public sealed class Harness : IDisposable
	{
		/// <summary>
		/// Unique per harness; Dispose deletes it and everything under it.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "kit-" + Guid.NewGuid().ToString("N"));
		public readonly List<string> Messages = new List<string>();
		public readonly Queue<Func<object, DialogResult>> Answers = new Queue<Func<object, DialogResult>>();
		public CatapultDestinationEditor Editor;

		public Harness(string attributes, bool debug = false, bool gitProject = false, string destination = "Dest.destination")
		{
			// A destination path with a subfolder, such as Destinations/Web.destination, leaves
			// that subfolder unmade until a save creates it.
			DestinationFile = Path.Combine(Folder, "Project", destination);
			Directory.CreateDirectory(Path.Combine(Folder, "Project"));
			if (gitProject)
			{
				Git(Path.Combine(Folder, "Project"), "init -q");
			}
			File.WriteAllText(ProjectFile, "<Project />");
			// With null attributes no file is written, so the editor opens a new destination.
			if (attributes != null)
			{
				File.WriteAllText(DestinationFile, "<CatapultDestination " + attributes + " />");
			}
			HostUI.ShowModal = (d, owner) =>
			{
				if (Answers.Count > 0)
				{
					return Answers.Dequeue()(d);
				}
				// An unanswered window is logged by its ToString text, and Save counts that as a
				// failure.
				Messages.Add(d.ToString());
				return DialogResult.Cancel;
			};
			Editor = Example.Program.Open(ProjectFile, DestinationFile, debug);
			Editor.Show();
			Pump();
		}

		public string ProjectFile => Path.Combine(Folder, "Project", "Project.flprj");

		public readonly string DestinationFile;

		/// <summary>
		/// Single throws unless exactly one control in the editor's tree has the name.
		/// </summary>
		public T Get<T>(string name) where T : Control => (T)Editor.Controls.Find(name, true).Single();

		public string Text(string name) => Get<Control>(name).Text;

		public bool Shown(string name) => Get<Control>(name).Visible;

		public bool Enabled(string name) => Get<Control>(name).Enabled;

		public bool Checked(string name) => Get<CheckBox>(name).Checked;

		/// <summary>Runs git in folder, which is made if missing.</summary>
		public static void Git(string folder, string arguments)
		{
			Directory.CreateDirectory(folder);
			using (var git = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("git", arguments) { WorkingDirectory = folder, UseShellExecute = false }))
			{
				git.WaitForExit();
				Assert.Equal(0, git.ExitCode);
			}
		}

		public void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				System.Windows.Forms.Application.DoEvents();
			}
		}

		public void Select(string name, string key)
		{
			var combo = Get<ComboBox>(name);
			combo.SelectedItem = combo.Items.OfType<DialogItem>().Single(item => item.Key == key);
			Pump();
		}

		public void Type(string name, string text)
		{
			Get<Control>(name).Text = text;
			Pump();
		}

		/// <summary>Clicks a button or check box as the user does.</summary>
		public void Click(string name)
		{
			Control c = Get<Control>(name);
			Assert.True(c.Visible && c.Enabled, name + " can't be clicked");
			// OnClick is protected, so it is invoked by reflection; it raises Click, and a check
			// box with AutoCheck also toggles.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
			Pump();
		}

		/// <summary>Answers the next modal window or message with f.</summary>
		public void Answer<T>(Func<T, DialogResult> f)
		{
			Answers.Enqueue(d => f((T)d));
		}

		/// <summary>Fills the named fields of the next modal form and presses OK.</summary>
		public void AnswerForm(params string[] nameValues)
		{
			Answer<Form>(form =>
			{
				// Arguments are name, value pairs, and each name must match exactly one control on
				// the form.
				for (int i = 0; i < nameValues.Length; i += 2)
				{
					form.Controls.Find(nameValues[i], true).Single().Text = nameValues[i + 1];
				}
				return DialogResult.OK;
			});
		}

		public bool Save()
		{
			// Only a ToolStrip placed directly on the editor is searched, and there must be
			// exactly one.
			var strip = Editor.Controls.OfType<ToolStrip>().Single();
			int before = Messages.Count;
			strip.Items["Save"].PerformClick();
			Pump();
			return Messages.Count == before;
		}

		/// <summary>The root attribute of the destination file, or null.</summary>
		public string Saved(string attribute)
		{
			var doc = new XmlDocument();
			doc.Load(DestinationFile);
			return doc.DocumentElement.GetAttributeNode(attribute)?.Value;
		}

		public void Dispose()
		{
			Editor.Close();
			Editor.Dispose();
			Pump();
			Directory.Delete(Folder, true);
		}
	}
}
