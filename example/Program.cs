// The host's part, and no more: opens a destination file in the kit's editor and shows it.
using System;
using System.IO;
using System.Linq;
using TELTATRO.AppKit;
using TELTATRO.CatapultDestinationEditorKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;

namespace Example
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string[] files = args.Where(a => a != "/debug").ToArray();
			if (files.Length != 2)
			{
				Console.Error.WriteLine("usage: Example.exe PROJECT_FILE DESTINATION_FILE [/debug]");
				return 2;
			}
			System.Windows.Forms.Application.Run(Open(files[0], files[1], args.Contains("/debug")));
			return 0;
		}

		/// <summary>Opens the destination file of the project in a new editor, as the host does.</summary>
		public static CatapultDestinationEditor Open(string projectFile, string destinationFile, bool debug)
		{
			GlobalVariables.DebugMode = debug;
			var projectUrl = new Url(Path.GetFullPath(projectFile), UrlParseOptions.Default, UriKind.Absolute);
			Application.Shared.PrimaryEditor = new Editor { CurrentUrl = projectUrl, ProjectRootUrl = projectUrl.ToFolder() };
			var editor = new CatapultDestinationEditor(new CatapultProject(projectUrl)) { ProjectRootUrl = projectUrl.ToFolder() };
			editor.Open(new Url(Path.GetFullPath(destinationFile), UrlParseOptions.Default, UriKind.Absolute));
			editor.Init();
			return editor;
		}
	}
}
