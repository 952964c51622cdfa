// Stand-in for the host program's CatapultProjectKit: the project and its destinations.
using System;
using System.IO;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultProjectKit
{
	public class CatapultProject
	{
		public CatapultProject(Url sourceUrl)
		{
			SourceUrl = sourceUrl;
		}

		/// <summary>The project file.</summary>
		public Url SourceUrl { get; }

		public CatapultDestination TryLoadDestination(Url url)
		{
			return url == null ? null : new CatapultDestination(url);
		}
	}

	public class CatapultDestination
	{
		private readonly Url mUrl;

		public CatapultDestination(Url url)
		{
			mUrl = url;
		}

		/// <summary>The destination's key of the user's registry, named after its file.</summary>
		public Registry GetDestinationRegistry()
		{
			string name = Path.GetFullPath(mUrl.ToFileSystemPath()).Replace('\\', '_').Replace('/', '_');
			return new Registry(@"Software\TELTATRO\Destinations\" + name);
		}
	}

	public static class CatapultDestinationFile
	{
		public const string Extension = ".destination";
	}
}
