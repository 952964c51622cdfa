/*
 * Edits the properties of a destination belonging to a project, showing a single "Basic" property
 * page and storing values through the base editor. Attribute reads are intercepted so that renamed
 * attributes fall back to their older names when the new name has nothing stored. Two older SFTP
 * authentication values are also reported as "authentication-private-key-file". The two
 * private-key password attributes are encrypted in SetProperty and decrypted in TryGetProperty, so
 * both reads and writes must go through this class for a stored password to round-trip.
 */
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;
using TELTATRO.PublishingKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultDestinationEditorKit
{
	public class CatapultDestinationEditor : PropertiesEditor
	{
		/// <summary>
		/// Set once by the constructor and exposed read-only through Project.
		/// </summary>
		private CatapultProject       mProject               = null;

		protected override void BuildStandardToolStripItems(System.Windows.Forms.ToolStrip strip)
		{
			base.BuildStandardToolStripItems(strip);
		}

		#region Public Properties (1)

		public CatapultProject Project
		{
			get { return mProject; }
		}

		#endregion Public Properties

		#region Public Overriden Properties (2)

		public override string RegistryRoot
		{
			get { return "CatapultDestinationEditor"; }
		}

		public override string TypeLabel
		{
			get { return Strings.Get(16, "Destination Editor"); }
		}

		#endregion Public Overriden Properties

		#region Constructors (1)

		public CatapultDestinationEditor(CatapultProject proj)
		{
			// this editor wants the extension hidden
			this.mProject = proj;
			this.HideExtension = true;

			// load the image for our doc type
			this.SmallTypeImage = LoadSmallImageForExtension(CatapultDestinationFile.Extension);
			this.HelpSystemCSHID = "Destination_Editor";
		}

		#endregion Constructors

		#region Protected Overriden Methods (5)

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public override void Init()
		{
			base.Init();
		}

		protected override void LoadPropertyPages()
		{
			// The start page name must match the name the page is registered under on the next
			// line.
			this.StartupPage = "Basic";
			this.PropertiesDialog.AddPage(new BasicDialogPage(), "Basic");
		}

		public override object TryGetProperty(PropertyPath path, object defValue)
		{
			if (path.TryGetAt(0) == "attribute" )
			{
				string propertyName = path.TryGetAt(1);
				object value = null;
				if( propertyName == "SftpAuthentication" )
				{
					// A missing value stays null through the ?. and is returned as null rather
					// than mapped.
					object oAuthentication = base.TryGetProperty(path, defValue);
					string authentication = oAuthentication?.ToString();
					if (authentication == "authentication-public-key" || authentication == "authentication-public-key-password")
					{
						// These attributes were renamed to SftpPrivateKeyFile and SftpPrivateKeyPassword
						// with an upgrade that only converted them when the "SftpAuthentication"
						// property value is "authentication-private-key-file".  Changing the getter
						// value like this uses the old property values if the new ones haven't
						// already been stored with the destination.
						return "authentication-private-key-file";
					}
					else
					{
						return authentication;	
					}
				}
				else if( propertyName == "SftpPrivateKeyFile" )
				{
					// Reading with a null default makes an unstored value detectable, so the
					// fallback to the older SftpPublicKeyFile attribute only happens then, and
					// only that fallback uses the caller's default.
					value = base.TryGetProperty(path, null);
					return value ?? base.TryGetProperty(new PropertyPath("attribute", "SftpPublicKeyFile"), defValue);
				}
				else if( propertyName == "SftpPrivateKeyPassword" )
				{
					value = base.TryGetProperty(path, null);
					if( value == null )
					{
						// The value found here is not returned yet; it falls through to the shared
						// password block below, which decrypts it.
						value = base.TryGetProperty(new PropertyPath("attribute", "SftpPublicKeyPassword"), null);
					}
				}
				if( propertyName == "SftpPrivateKeyPassword" ||
					propertyName == "FtpsPrivateKeyPassword" )
				{
					// Both password attributes are stored encrypted, so the default is returned
					// when none is stored and anything else goes through Decrypt.
					value = value ?? base.TryGetProperty(path, null);
					if (value == null)
					{
						return defValue;
					}
					return DataProtectionHelper.Decrypt(value.ToString());
				}
				if (propertyName == "ServiceNowDefaultCategory")
				{
					value = base.TryGetProperty(path, null);
					if (value == null)
					{
						// The caller's default applies only when neither ServiceNowDefaultCategory
						// nor DefaultCategory is stored.
						value = base.TryGetProperty(new PropertyPath("attribute", "DefaultCategory"), defValue);
					}
					return value;
				}

				if ((propertyName == "ServiceNowUrl") || (propertyName == "ZendeskUrl"))
				{
					value = base.TryGetProperty(path, null);
					if (value == null)
					{
						// Both URL attributes share the ClickUrl fallback, so one stored ClickUrl
						// answers for either until a specific URL is saved.
						value = base.TryGetProperty(new PropertyPath("attribute", "ClickUrl"), defValue);
					}

					return value;
				}
			}
			// Paths outside "attribute", and attribute names not handled above, reach the base
			// editor unchanged.
			return base.TryGetProperty(path, defValue);
		}

		public override void SetProperty(PropertyPath path, object value)
		{
			if (path.TryGetAt(0) == "attribute")
			{
				string propertyName = path.TryGetAt(1);
				if( propertyName == "SftpPrivateKeyPassword" ||
					propertyName == "FtpsPrivateKeyPassword" )
				{
					// A null password skips encryption and is stored as null by the base call, so
					// a later read returns the caller's default.
					if( value != null )
					{
						string encryptedString = DataProtectionHelper.Encrypt(value.ToString());
						base.SetProperty(path, encryptedString);
						return;
					}
				}
			}
			base.SetProperty(path, value);
		}

		#endregion Protected Overriden Methods
	} // class
}
