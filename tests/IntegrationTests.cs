/*
 * Checks the integration destination types through the Harness: switching to a type shows its
 * option group and fills the defaults for its host, directory and URL. Other checks cover the
 * license state, the login flow with the credentials that result, and the reading of legacy
 * attribute names into their new fields. Credentials go to the BasicDialogPage and are keyed by
 * host, so a test can read them back with GetCredentials. Logging in enables the link field, and
 * logging out disables it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using Xunit;

namespace TELTATRO.CatapultDestinationEditorKit.Tests
{
	/// <summary>The integration destinations.</summary>
	public class IntegrationTests
	{
		/// <summary>
		/// Goes up two parents from a field to the option group that holds it, because visibility
		/// is checked on that group and not on the field.
		/// </summary>
		private static Control Options(Harness h, string field) => h.Get<Control>("sync_attribute_" + field).Parent.Parent;

		[Fact]
		public void AnIntegrationThatRequiresActivationIsRefusedAndStaysDisabled()
		{
			using (var h = new Harness("Type=\"ftp\" Host=\"h\" Directory=\"d\""))
			{
				// Selecting this type fills the host and sets the directory to "/", and the
				// license label shows that no trial has started.
				h.Select("sync_attribute_Type", "zendesk");
				Assert.True(Options(h, "ZendeskUrl").Visible);
				Assert.False(Options(h, "ServiceNowUrl").Visible || Options(h, "ClickUrl").Visible);
				Assert.Equal("zendesk.com", h.Text("sync_attribute_Host"));
				Assert.Equal("/", h.Text("sync_attribute_Directory"));
				Assert.Equal("Zendesk trial period has not started", h.Text("mLicenseInformation"));
				Assert.True(h.Shown("sync_attribute_BasicLogin"));

				// The activation is refused with a message. Credentials, login and the URL field
				// all stay disabled afterwards.
				h.Click("mActivateButton");
				Assert.Contains("can't be activated", h.Messages.Last());
				Assert.False(h.Enabled("mCredentialsGroup") || h.Enabled("mLogin") || h.Enabled("sync_attribute_ZendeskUrl"));
			}
		}

		[Fact]
		public void ASavedSandboxSalesforceDestinationTakesTheSandboxHost()
		{
			// SandboxLogin="True" in the saved attributes alone makes the editor show the sandbox
			// host on load, with the sandbox box visible and checked and basic login hidden.
			using (var h = new Harness("Type=\"salesforce\" SandboxLogin=\"True\""))
			{
				Assert.Equal("test.salesforce.com", h.Text("sync_attribute_Host"));
				Assert.True(h.Shown("sync_attribute_SandboxLogin") && h.Checked("sync_attribute_SandboxLogin"));
				Assert.False(h.Shown("sync_attribute_BasicLogin"));
			}
		}

		[Fact]
		public void SyndicateLogsInWithATokenAndKeepsItsDestinationId()
		{
			using (var h = new Harness("Type=\"ftp\" Host=\"h\" Directory=\"d\""))
			{
				h.Select("sync_attribute_Type", "syndicate");
				Assert.Equal("https://core-subdomain.bravais.com", h.Text("sync_attribute_ClickUrl"));
				Assert.False(h.Shown("mUploadGroup") || h.Shown("mActivationPanel"));
				// A new destination gets a GUID as its ID, and the generate button replaces it
				// with a different one.
				string id = h.Text("sync_attribute_DestinationId");
				Assert.True(Guid.TryParse(id, out _));
				h.Click("mGenerateDestinationId");
				Assert.NotEqual(id, h.Text("sync_attribute_DestinationId"));
				h.Get<Control>("mDestinationIdGroup").Controls.OfType<QuickHelpButton>().Single().PerformClick();
				Assert.StartsWith("The destination ID is used", h.Messages.Last());

				// The link field stays disabled until login. Token login stores the token as both
				// the user and the password under the "bravais.com" host key.
				Assert.False(h.Enabled("sync_attribute_ClickUrl"));
				h.AnswerForm("mToken", "t0ken");
				h.Click("mLogin");
				Assert.Equal("Credentials are set", h.Text("mCredentialsInformation"));
				Assert.True(h.Enabled("sync_attribute_ClickUrl") && h.Enabled("mLogout"));
				h.Get<BasicDialogPage>("BasicDialogPage").GetCredentials("bravais.com", out string user, out string pass);
				Assert.Equal(("t0ken", "t0ken"), (user, pass));

				Assert.True(h.Save());
				Assert.Equal(h.Text("sync_attribute_DestinationId"), h.Saved("DestinationId"));
				Assert.Equal("https://core-subdomain.bravais.com", h.Saved("ClickUrl"));

				h.Click("mLogout");
				Assert.Equal("Please set credentials", h.Text("mCredentialsInformation"));
				Assert.False(h.Enabled("sync_attribute_ClickUrl"));
			}
		}

		[Fact]
		public void LegacyLinkAndCategoryAttributesAreReadUnderTheirNewNames()
		{
			// Only the legacy ClickUrl and DefaultCategory attributes are given. The old link
			// fills both new URL fields, and the editor's own property store answers for the new
			// names.
			using (var h = new Harness("Type=\"servicenow\" ClickUrl=\"https://old.example.com\" DefaultCategory=\"kb\""))
			{
				Assert.Equal("https://old.example.com", h.Text("sync_attribute_ServiceNowUrl"));
				Assert.Equal("https://old.example.com", h.Text("sync_attribute_ZendeskUrl"));
				Assert.Equal("kb", h.Text("sync_attribute_ServiceNowDefaultCategory"));
				Assert.Equal("https://old.example.com", h.Editor.TryGetProperty(new PropertyPath("attribute", "ZendeskUrl"), ""));
				Assert.Equal("kb", h.Editor.TryGetProperty(new PropertyPath("attribute", "ServiceNowDefaultCategory"), ""));
				Assert.True(h.Save());
				// Saving writes the category under its new name.
				Assert.Equal("kb", h.Saved("ServiceNowDefaultCategory"));
			}
		}
	}
}
