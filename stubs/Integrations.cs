// Stand-in for the host program's destination provider interfaces (CommonInterfacesKit) and
// its integration components. The sign-in services are not rebuilt: each provider asks for a
// token instead, and its licence controller always refuses (no trial, no activation).
using System;
using System.Windows.Forms;
using TELTATRO.CoreKit;
using TELTATRO.PublishingKit;

namespace TELTATRO.CommonInterfacesKit
{
	/// <summary>The destination page, as a provider calls it.</summary>
	public interface IDestinationDialog
	{
		string DestinationType { get; }

		string Directory { get; }

		bool HasCredentials { get; }

		event EventHandler CacheCleared;

		event EventHandler CredentialsChanged;

		void GetCredentials(string url, out string user, out string pass);

		void SaveCredentials(string url, string user, string pass);

		void ClearCredentials();

		void SyncCommonHostWithProvider(IDestinationProvider dp, bool isSandbox);
	}

	public interface IDestinationOptionsControl
	{
		bool HasCredentials { get; set; }
	}

	public interface IPluginLicenseController
	{
		bool WasTrialInitialized { get; }

		bool HasStoredActivation { get; }

		bool InTrial { get; }

		bool IsActivated { get; }

		int TrialDaysLeft { get; }

		string LicenseKeyValue { get; }

		DateTime ProductExpiration { get; }

		void CheckLicense();

		bool IsSubscriptionKey();

		bool IsEvaluationKey();
	}

	public interface IDestinationProvider
	{
		string DestinationType { get; }

		string Name { get; }

		bool RequiresActivation { get; }

		bool HasLogin { get; }

		bool HasLogout { get; }

		bool HasAnonymousLogin { get; }

		bool HasSandbox { get; }

		bool HasBasicLogin { get; }

		bool HasDestinationId { get; }

		bool RequiresUploadLogFile { get; }

		bool SyncsWithCommonHost { get; }

		bool InTrial { get; }

		bool IsActivated { get; }

		bool IsEnabled { get; }

		IPluginLicenseController PluginLicenseController { get; }

		object CreateDestinationOptionsControl();

		string GetHostName(bool isSandbox);

		string GetPath();

		bool Login(IDestinationDialog dialog, AppKit.UA ua, string directory, Registry registryRoot, bool isSandbox, bool basicLogin);

		bool Logout(IDestinationDialog dialog, AppKit.UA ua, string directory, Registry registryRoot, bool isSandbox, bool basicLogin);

		bool Activate(AppKit.UA ua);

		bool Deactivate(AppKit.UA ua);
	}
}

namespace TELTATRO.AppKit
{
	using TELTATRO.CommonInterfacesKit;

	/// <summary>Loads the host's integration components.</summary>
	public static class ComponentLoader
	{
		public static IDestinationProvider TryLoadSalesforceDestinationProvider()
		{
			return new StandInDestinationProvider("salesforce", "Salesforce", "login.salesforce.com", "test.salesforce.com", true, false, typeof(StandInOptionsControl));
		}

		public static IDestinationProvider TryLoadZendeskDestinationProvider()
		{
			return new StandInDestinationProvider("zendesk", "Zendesk", "zendesk.com", null, true, true, typeof(StandInOptionsControl), "ZendeskUrl");
		}

		public static IDestinationProvider TryLoadServiceNowDestinationProvider()
		{
			return new StandInDestinationProvider("servicenow", "ServiceNow", "service-now.com", null, true, true, typeof(StandInOptionsControl), "ServiceNowUrl", "ServiceNowDefaultCategory");
		}

		public static IDestinationProvider TryLoadSyndicateDestinationProvider()
		{
			return new StandInDestinationProvider("syndicate", "Syndicate", "bravais.com", null, false, false, typeof(SyndicateOptionsControl), "ClickUrl");
		}
	}

	/// <summary>A licence controller that always refuses: no trial, no activation.</summary>
	internal class RefusingLicenseController : IPluginLicenseController
	{
		public bool WasTrialInitialized => false;

		public bool HasStoredActivation => false;

		public bool InTrial => false;

		public bool IsActivated => false;

		public int TrialDaysLeft => 0;

		public string LicenseKeyValue => null;

		public DateTime ProductExpiration => DateTime.MinValue;

		public void CheckLicense()
		{
		}

		public bool IsSubscriptionKey() => false;

		public bool IsEvaluationKey() => false;
	}

	/// <summary>An integration with its sign-in replaced by a token prompt.</summary>
	internal class StandInDestinationProvider : IDestinationProvider
	{
		private readonly string mHost;
		private readonly string mSandboxHost;
		private readonly Type mOptionsType;
		private readonly string[] mFields;

		internal StandInDestinationProvider(string type, string name, string host, string sandboxHost, bool requiresActivation, bool hasBasicLogin, Type optionsType, params string[] fields)
		{
			DestinationType = type;
			Name = name;
			mHost = host;
			mSandboxHost = sandboxHost;
			RequiresActivation = requiresActivation;
			HasBasicLogin = hasBasicLogin;
			mOptionsType = optionsType;
			mFields = fields;
		}

		public string DestinationType { get; }

		public string Name { get; }

		public bool RequiresActivation { get; }

		public bool HasBasicLogin { get; }

		public bool HasLogin => true;

		public bool HasLogout => true;

		public bool HasAnonymousLogin => false;

		public bool HasSandbox => mSandboxHost != null;

		public bool HasDestinationId => DestinationType == "syndicate";

		public bool RequiresUploadLogFile => false;

		public bool SyncsWithCommonHost => true;

		public bool InTrial => PluginLicenseController.InTrial;

		public bool IsActivated => PluginLicenseController.IsActivated;

		public bool IsEnabled => !RequiresActivation || IsActivated || InTrial;

		public IPluginLicenseController PluginLicenseController { get; } = new RefusingLicenseController();

		public object CreateDestinationOptionsControl()
		{
			var control = (StandInOptionsControl)Activator.CreateInstance(mOptionsType);
			control.AddFields(mFields);
			return control;
		}

		public string GetHostName(bool isSandbox)
		{
			return isSandbox && HasSandbox ? mSandboxHost : mHost;
		}

		public string GetPath()
		{
			return "/";
		}

		/// <summary>Asks for a token and keeps it as user and password for the host and folder.</summary>
		public bool Login(IDestinationDialog dialog, UA ua, string directory, Registry registryRoot, bool isSandbox, bool basicLogin)
		{
			if (!IsEnabled)
			{
				return Refuse(ua, "{0} is not activated.");
			}
			var token = new TextBox { Name = "mToken" };
			using (var form = new Form { Text = Name + " Login" })
			{
				HostForms.Layout(form, new Control[] { new Label { Text = "Token:" }, token });
				if (HostUI.ShowModal(form, dialog as IWin32Window) != DialogResult.OK || token.Text.Length == 0)
				{
					return false;
				}
			}
			var safe = new PasswordSafe(Publisher.SafeRegistryFolder, registryRoot);
			safe.Load();
			safe.AddCredential(GetHostName(isSandbox), Publisher.GetCredentialDirectory(DestinationType, directory), token.Text, token.Text);
			safe.Save();
			return true;
		}

		public bool Logout(IDestinationDialog dialog, UA ua, string directory, Registry registryRoot, bool isSandbox, bool basicLogin)
		{
			return true;
		}

		public bool Activate(UA ua)
		{
			return Refuse(ua, "{0} can't be activated: no licence is available.");
		}

		public bool Deactivate(UA ua)
		{
			return Refuse(ua, "{0} is not activated.");
		}

		private bool Refuse(UA ua, string message)
		{
			ua.Format(string.Format(message, Name));
			ua.ReportException();
			return false;
		}
	}

	/// <summary>An integration's options: a text field per property, in a nested panel.</summary>
	internal class StandInOptionsControl : UserControl, IDestinationOptionsControl
	{
		private readonly FlowLayoutPanel mPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };

		public StandInOptionsControl()
		{
			AutoSize = true;
			Controls.Add(mPanel);
		}

		public bool HasCredentials
		{
			get { return mPanel.Enabled; }
			set { mPanel.Enabled = value; }
		}

		internal void AddFields(string[] fields)
		{
			foreach (string field in fields)
			{
				mPanel.Controls.Add(new Label { Text = field + ":", AutoSize = true });
				mPanel.Controls.Add(new TextBox { Name = "sync_attribute_" + field, Width = 300 });
			}
		}
	}

	internal class SyndicateOptionsControl : StandInOptionsControl
	{
	}
}
