using TELTATRO.CoreKit;

namespace TELTATRO.CatapultDestinationEditorKit
{
	/// <summary>
	/// A short callname for instance of the <see cref="StringManager"/> class.
	/// </summary>
	abstract internal class Strings : StringManager
	{
		#region Methods

		/// <summary>
		/// Looks up string id in this kit's string table, returning s when no entry is found.
		/// </summary>
		public static string Get(int id, string s)
		{
			return StringManager.Get(typeof(Strings), id, s);
		}

		public static string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(Strings), id, s);
		}

		/// <summary>
		/// Looks up string id through StringManager.GetSL for this kit's table, with s as the
		/// default.
		/// </summary>
		public static string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(Strings), id, s);
		}
		#endregion

	} // class
}
