// Stand-in for the host program's CoreKit: paths, URLs, strings, the user's registry and
// data protection, with only the members the kit uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A property's path, such as attribute/Host. Parts are split on '/'; equal parts make equal paths.
	/// </summary>
	public sealed class PropertyPath : IEquatable<PropertyPath>
	{
		private readonly string[] mParts;

		public PropertyPath(params string[] parts)
		{
			mParts = parts.SelectMany(p => p.Split('/')).ToArray();
		}

		public string TryGetAt(int i)
		{
			return (i >= 0 && i < mParts.Length) ? mParts[i] : null;
		}

		public bool Equals(PropertyPath other)
		{
			return other != null && mParts.SequenceEqual(other.mParts);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as PropertyPath);
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public override string ToString()
		{
			return string.Join("/", mParts);
		}
	}

	public enum UrlParseOptions
	{
		Default
	}

	public interface IUrl
	{
		string ToFileSystemPath();
	}

	/// <summary>
	/// A file system location given as a path or a file: URI. Its text is kept as given.
	/// </summary>
	public class Url : IUrl
	{
		private readonly string mText;

		public Url(string text, UrlParseOptions options, UriKind kind)
		{
			mText = text ?? string.Empty;
		}

		public override string ToString()
		{
			return mText;
		}

		public string ToFileSystemPath()
		{
			Uri uri;
			if (Uri.TryCreate(mText, UriKind.Absolute, out uri) && uri.IsFile)
			{
				return uri.LocalPath;
			}
			return mText;
		}

		public Url ToFolder()
		{
			return new Url(Path.GetDirectoryName(ToFileSystemPath()), UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
		}

		/// <summary>
		/// True when url is this folder or lies inside it.
		/// </summary>
		public bool IsPrefixOf(Url url)
		{
			string mine = FullPath(this);
			string theirs = FullPath(url);
			if (mine == null || theirs == null)
			{
				return false;
			}
			return theirs == mine || theirs.StartsWith(mine + Path.DirectorySeparatorChar);
		}

		public bool DoesFileExist()
		{
			return mText.Length > 0 && File.Exists(ToFileSystemPath());
		}

		public bool DoesDirectoryExist()
		{
			return mText.Length > 0 && Directory.Exists(ToFileSystemPath());
		}

		internal static string FullPath(Url url)
		{
			string path = url?.ToFileSystemPath();
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		}
	}

	public class UrlList : List<Url>
	{
	}

	public class FileSystem
	{
		public static readonly FileSystem Shared = new FileSystem();

		public bool TryCreateDirectory(Url url)
		{
			try
			{
				Directory.CreateDirectory(url.ToFileSystemPath());
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
			{
				return false;
			}
		}
	}

	/// <summary>
	/// Languages to look strings up in, most wanted first.
	/// </summary>
	public class StringList : List<string>
	{
	}

	/// <summary>
	/// Looks up entry id in the string table that ships beside a kit's type (TypeName.resources),
	/// returning the given text where there is none.
	/// </summary>
	public abstract class StringManager
	{
		public static string Get(Type type, int id, string s)
		{
			return Lookup(type, id, null) ?? s;
		}

		public static string Get(StringList langs, Type type, int id, string s)
		{
			foreach (string lang in langs ?? new StringList())
			{
				string found = Lookup(type, id, System.Globalization.CultureInfo.GetCultureInfo(lang));
				if (found != null)
				{
					return found;
				}
			}
			return Get(type, id, s);
		}

		public static string GetSL(Type type, int id, string s)
		{
			return Get(type, id, s);
		}

		private static string Lookup(Type type, int id, System.Globalization.CultureInfo culture)
		{
			if (type.Assembly.GetManifestResourceInfo(type.FullName + ".resources") == null)
			{
				return null;
			}
			return new ResourceManager(type).GetString(id.ToString(), culture);
		}
	}

	public static class GlobalVariables
	{
		/// <summary>Set by the host from its command line (/debug).</summary>
		public static bool DebugMode { get; set; }
	}

	/// <summary>
	/// A key of the current user's registry.
	/// </summary>
	public class Registry : IDisposable
	{
		private readonly RegistryKey mKey;

		public Registry(string path)
		{
			mKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path);
		}

		public RegistryKey CreateSubKey(string name)
		{
			return mKey.CreateSubKey(name);
		}

		public void Dispose()
		{
			mKey.Dispose();
		}
	}

	/// <summary>
	/// Encrypts text for the current user (ProtectedData), as Base64.
	/// </summary>
	public static class DataProtectionHelper
	{
		public static string Encrypt(string text)
		{
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(data);
		}

		public static string Decrypt(string text)
		{
			byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
			return Encoding.UTF8.GetString(data);
		}
	}
}
