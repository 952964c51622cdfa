/*
 * Builds the "General" page of a publish-destination editor, where the chosen destination type
 * decides which setting groups are shown and how login works. The constructor loads optional
 * plug-in destination providers and inserts each one's options control into the main layout table,
 * just below the credentials group. When the type changes, ChangeDisplayType resets type-specific
 * fields and SetDisplay shows or hides groups. OnUpdateUI then refreshes which controls are
 * enabled on every UI pass. Credentials are read from and written to a PasswordSafe opened on the
 * destination's registry, and the last host and folder checked are cached so the safe is not
 * reloaded on every update. The mLoading flag is set in OnDialogInit and cleared at the end of
 * OnDialogVisible, so loading saved values does not overwrite the directory or drop a
 * source-control binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.AppKit.Extensions;
using TELTATRO.CommonInterfacesKit.SourceControl;
using TELTATRO.CoreKit;
using TELTATRO.FileBrowserKit;
using TELTATRO.SharePointKit;
using TELTATRO.PublishingKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CommonInterfacesKit;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using Application = TELTATRO.AppKit.Application;

namespace TELTATRO.CatapultDestinationEditorKit
{
    public class BasicDialogPage
        : Dialog, IDestinationDialog
    {
        /// <summary>
        /// Internal form of the SFTP server-validation list; SetSftpServerValidation maps the list
        /// keys "validation-hosts-file" and "validation-public-key-file" onto these values, and any
        /// other key becomes None.
        /// </summary>
        public enum SftpServerValidation
        {
            None,
            HostsFile,
            PublicKeyFile
        }

        /// <summary>
        /// Internal form of the SFTP authentication list; SetSftpAuthentication maps
        /// "authentication-private-key-file" or "authentication-public-key" to PrivateKeyFile and
        /// any other key to Password.
        /// </summary>
        public enum SftpAuthentication
        {
            Password,
            PrivateKeyFile
        }

        /// <summary>
        /// Internal form of the FTPS validation list; SetFtpsServerValidation produces HostName,
        /// CommonName or PrivateKey from the list keys, and OnUpdateUI uses the value to enable the
        /// common-name, certificate and key controls.
        /// </summary>
        public enum FtpsValidation
        {
            HostName,
            CommonName,
            System,
            PrivateKey
        }

        /// <summary>
        /// These three values are only as current as the last Set* call; OnUpdateUI and
        /// OnDialogVisible re-read them from the combo boxes before they are used.
        /// </summary>
        SftpServerValidation mSftpValidation = SftpServerValidation.None;
        SftpAuthentication mSftpAuthentication = SftpAuthentication.Password;
        FtpsValidation mFtpsValidation = FtpsValidation.HostName;

        /// <summary>
        /// The host and folder used in the last credential lookup. SetCredentialsInformationText
        /// skips reloading the safe while both still match and the status label has text;
        /// ClearCachedValues and SaveCredentials reset them to force a new lookup.
        /// </summary>
        string mCachedHost = null;
        string mCachedFolder = null;
        /// <summary>
        /// Result of the last credential lookup, kept only while anonymous login is off;
        /// HasCredentials, Logout enabling, Copy Credentials and plug-in options controls all read
        /// it.
        /// </summary>
        bool mHasCredentials;
        /// <summary>
        /// True from OnDialogInit until the end of OnDialogVisible. While it is set, SetDisplay
        /// keeps the loaded directory instead of writing a default, and a directory change does not
        /// clear an existing source-control binding.
        /// </summary>
        bool mLoading;

        /// <summary>
        /// Holds only the plug-in providers whose loader returned an instance; its order sets the
        /// order and tab numbers of their options controls.
        /// </summary>
        private List<IDestinationProvider> mDestinationProviders = new List<IDestinationProvider>();
        /// <summary>
        /// Maps each plug-in type key to a display name, whether or not its provider loaded. This
        /// lets a saved destination of that type still appear in the type list, and SetDisplay then
        /// shows an install message instead of a generic unsupported message.
        /// </summary>
        private Dictionary<string, string> mKnownProviders = new Dictionary<string, string>();
        /// <summary>
        /// Options control per provider type key, filled in LoadDestinationOptions. SetDisplay and
        /// OnUpdateUI index it by the selected type, so each loaded provider needs an entry here.
        /// </summary>
        private Dictionary<string, Control> mDestinationOptions = new Dictionary<string, Control>();

        /// <summary>
        /// Raised by ClearCachedValues after every login, logout, folder browse or key-file
        /// credential save.
        /// </summary>
        public event EventHandler CacheCleared;
        /// <summary>
        /// Raised after a provider login, a login-dialog save, or a successful logout; the
        /// certificate-login path raises CacheCleared only.
        /// </summary>
        public event EventHandler CredentialsChanged;

        #region Properties

        /// <summary>
        /// Reads the selected type key, such as "ftp", "sftp" or "scm", through GetControlString;
        /// the key can differ from the text shown in the combo box.
        /// </summary>
        public string DestinationType
        {
            get { return this.GetControlString(sync_attribute_Type); }
        }

        public string Host
        {
            get { return sync_attribute_Host.Text;  }
        }

        public string Directory
        {
            get { return sync_attribute_Directory.Text;  }
        }

        /// <summary>
        /// Combines the type and the Directory text through Publisher, so the same host can hold
        /// separate stored credentials for different folders. Every safe lookup, save and removal
        /// on this page uses this value as the second key.
        /// </summary>
        public string CredentialDirectory
        {
            get
            {
                return Publisher.GetCredentialDirectory(this.DestinationType, this.Directory);
            }
        }

        public bool IsSandbox
        {
            get { return sync_attribute_SandboxLogin.Checked; }
        }

        /// <summary>
        /// Reflects the last check made by SetCredentialsInformationText, not a live lookup, so it
        /// can lag until the next OnUpdateUI.
        /// </summary>
        public bool HasCredentials
        {
            get { return mHasCredentials;  }
        }

        public bool BasicLogin
        {
            get { return sync_attribute_BasicLogin.Checked; }
        }

        public string Database
        {
            get { return sync_attribute_Database.Text; }
        }
        
        public string DatabaseRoot
        {
            get { return sync_attribute_DatabaseRoot.Text; }
        }

        public string ProviderType
        {
            get { return sync_attribute_ProviderType.Text; }
        }

        public string RemoteName
        {
            get { return sync_attribute_RemoteRepository.Text; }
        }

        /// <summary>
        /// Each read calls TryLoadSourceControlProvider again with the bound database, database
        /// root and directory. The callers in this class wrap the result in using or dispose it, so
        /// any new caller should do the same.
        /// </summary>
        public ISourceControlProvider SourceControlProvider
        {
            get
            {
                return Application.Shared.TryLoadSourceControlProvider( String.Empty,
                        new Url( Database, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                        new Url( DatabaseRoot, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                        new Url( Directory, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                ProviderType, this );
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The order matters: InitializeComponent must create the main layout table before
        /// LoadDestinationOptions walks it. The providers must also be loaded before
        /// LoadDestinationOptions asks each one for its options control.
        /// </summary>
        public BasicDialogPage()
            : base()
        {
            this.InitializeComponent();
            this.HelpSystemCSHID = "Destination_Editor";
            LoadDestinationProviders();
            LoadDestinationOptions();
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Sets every visible caption from the localized string table, with the English text as
        /// fallback. The two key-password labels, SFTP and FTPS, share string 25, so changing that
        /// entry changes both.
        /// </summary>
        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();

            mLabel.Text = Strings.Get(5, "Host Name:");
            label1.Text = Strings.Get(6, "Comment:");
            label2.Text = Strings.Get(7, "Directory:");
            sync_attribute_AnonymousLogin.Text = Strings.Get(8, "Anonymous Login");
            label5.Text = Strings.Get(9, "Port:");
            mDestinationTypeLabel.Text = Strings.Get(10, "Type:");
            label7.Text = Strings.Get(21, "View URL:");
            mLogin.Text = Strings.Get(14, "Login Credentials...");
            sync_attribute_ChangedOnly.Text = Strings.Get(17, "Upload Only Changed Files");
            this.Text = Strings.Get(15, "General" );

            mSftpSettings.Text = Strings.Get(57, "SFTP Settings");
            label10.Text = Strings.Get(23, "Authentication:" );
            label9.Text = Strings.Get(24, "Key File:" );
            label8.Text = Strings.Get(25, "Key Password:" );
            label4.Text = Strings.Get(119, "File Path:" );
            label3.Text = Strings.Get(27, "Server Validation:" );

            mServerGroup.Text = Strings.Get(28, "Server");
            mDestinationGroup.Text = Strings.Get(29, "Destination");

            mFTPSSettings.Text = Strings.Get(30, "Server Settings");
            label15.Text = Strings.Get(25, "Key Password:");
            mFtpsViewCertificates.Text = Strings.Get(31, "View Certificates");
            label14.Text = Strings.Get(32, "Server Common Name");
            label11.Text = Strings.Get(33, "Server Validation");
            label12.Text = Strings.Get(34, "Certificate File:");
            label13.Text = Strings.Get(35, "Private Key File:");
            sync_attribute_UploadLogFile.Text = Strings.Get(58, "Upload Log File");

            mCredentialsGroup.Text = Strings.Get(64, "Credentials");
            label16.Text = Strings.Get(63, "Connection Mode:");
            mDetectButton.Text = Strings.Get(74, "Detect");
            mBindButton.Text = Strings.Get(73, "New...");
            mSourceControlTypeLabel.Text = Strings.Get(72, "Provider Type:");
            mSourceControlDatabaseLabel.Text = Strings.Get(71, "Database:");
            mSourceControlDatabaseRootLabel.Text = Strings.Get(70, "Database Root:");
            sync_attribute_PushToRemote.Text = Strings.Get(69, "Push to Remote");
            mRemoteLabel.Text = Strings.Get(68, "Remote Repository:");
            mSourceControl.Text = Strings.Get(67, "Source Control");
            mUnsupportedType.Text = Strings.Get(107, "This destination type is not supported." );
            mUploadGroup.Text = Strings.Get(106, "Upload");
            mViewGroup.Text = Strings.Get(105, "View");
            mDeactivateButton.Text = Strings.Get(104, "Deactivate");
            mActivateButton.Text = Strings.Get(103, "Activate");
            label25.Text = Strings.Get(102, "NTLM domain:");
            label24.Text = Strings.Get(101, "Password:");
            label23.Text = Strings.Get(100, "Username:");
            label22.Text = Strings.Get(99, "Port:");
            label21.Text = Strings.Get(98, "Host:");
            mSalesforceProxyGroup.Text = Strings.Get(97, "Proxy:");
            sync_attribute_SandboxLogin.Text = Strings.Get(96, "Login to Sandbox");
            mSCMWarningLabel.Text = Strings.Get(108, "You must specify a destination folder before you can create a source control destination. If you select a folder within a bound project, the bindings are automatically filled in. If you select a folder within an unbound project or outside of a bound project, you will be able to detect or create new bindings.");
            mSearchDestinationGroup.Text = Strings.Get(110, "Search Destination URL");
            sync_attribute_RemoveStale.Text = Strings.Get(111, "Remove Outdated Published Files");
            mLogout.Text = Strings.Get(114, "Logout");
            mDestinationIdGroup.Text = Strings.Get(115, "Destination ID");
            mGenerateDestinationId.Text = Strings.Get(116, "Generate GUID");
            mOpen.Text = Strings.Get(117, "View");
            mCopyCredentials.Text = Strings.Get(118, "Copy Credentials");
        }

        /// <summary>
        /// Tries to load four optional destination providers. A provider that fails to load is left
        /// out of mDestinationProviders, but its type key and display name still go into
        /// mKnownProviders. For example, if only the second loader returns an instance,
        /// mDestinationProviders holds one entry while mKnownProviders holds four.
        /// </summary>
        private void LoadDestinationProviders()
        {
            var sfdp = ComponentLoader.TryLoadSalesforceDestinationProvider();
            if (sfdp != null)
            {
                mDestinationProviders.Add(sfdp);
            }
            mKnownProviders.Add( "salesforce", "TorbeTra Connect for Salesforce®" );

            var ztdp = ComponentLoader.TryLoadZendeskDestinationProvider();

            if( ztdp != null )
            {
                mDestinationProviders.Add( ztdp );
            }
            mKnownProviders.Add( "zendesk", "TorbeTra Connect for Zendesk" );


            var ndp = ComponentLoader.TryLoadServiceNowDestinationProvider();

            if ( ndp != null )
            {
                mDestinationProviders.Add( ndp );
            }
            mKnownProviders.Add( "servicenow", "TorbeTra Connect for ServiceNow®" );

            var syn = ComponentLoader.TryLoadSyndicateDestinationProvider();
            if ( syn != null )
            {
                mDestinationProviders.Add( syn );
            }
            mKnownProviders.Add( "syndicate", "Xyleme Syndicate" );
        }

        /// <summary>
        /// Renumbers the tab order of the main table around the credentials group, then gives each
        /// loaded provider's options control a tab slot and inserts the controls as new rows. The
        /// loop assumes the credentials group is among the table's controls, because the loop stops
        /// only on reaching it.
        /// </summary>
        private void LoadDestinationOptions()
        {
            List<Control> customControls = new List<Control>();

            int insertIndex = 0;
            // Walks the table's controls in the order they were added and numbers them 0, 1, 2,
            // and so on, until the credentials group. With the designer order, the controls at
            // indexes 0 to 8 get tab indexes 0 to 8, and insertIndex ends at 8.
            for( int i = 0; this.mMainTableLayoutPanel.Controls[ i ] != this.mCredentialsGroup; ++i )
            {
                this.mMainTableLayoutPanel.Controls[ i ].TabIndex = i;
                insertIndex = i;
            }

            // Places the credentials group right after the last renumbered control; with the
            // designer layout this gives it 9.
            this.mCredentialsGroup.TabIndex = mMainTableLayoutPanel.Controls[ insertIndex ].TabIndex + 1;

            // The controls after the credentials group start at the credentials index plus 2,
            // which leaves the slot right after it free for the first options control. In the
            // designer layout they get 11, 12, 13 and 14, and slot 10 stays empty.
            int j = 2;
            for( int i = insertIndex + 2; this.mMainTableLayoutPanel.Controls.Count > i; ++i )
            {
                this.mMainTableLayoutPanel.Controls[ i ].TabIndex = this.mCredentialsGroup.TabIndex + j;
                ++j;
            }

            j = 0;
            foreach( IDestinationProvider provider in this.mDestinationProviders )
            {
                Control optionsControl = provider.CreateDestinationOptionsControl() as Control;
                if( optionsControl != null )
                {
                    optionsControl.Dock = DockStyle.Fill;
                    // Options controls are numbered from the credentials index plus 1 in provider
                    // order, so the first one takes the free slot, 10 in the designer layout.
                    optionsControl.TabIndex = ( this.mCredentialsGroup.TabIndex + ++j );
                    customControls.Add( optionsControl );
                    // Keyed by the provider's DestinationType. Two providers with the same type
                    // would make Add throw.
                    this.mDestinationOptions.Add( provider.DestinationType, optionsControl );
                }
            }
            // The new rows go directly below the credentials group, row 10 in the designer layout,
            // so provider options appear under the login controls.
            int row = this.mMainTableLayoutPanel.GetRow( this.mCredentialsGroup ) + 1;
            this.mMainTableLayoutPanel.InsertRows( row, customControls );

            // Lets the table grow and shrink with the inserted rows and with the groups SetDisplay
            // hides.
            this.mMainTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mMainTableLayoutPanel.AutoSize = true;
        }
        #endregion

        #region Data sync
        /// <summary>
        /// Handles a user change of destination type. It resets the fields that only make sense for
        /// the new type, calls SetDisplay for visibility, and then empties the SFTP and FTPS file
        /// fields. Each change goes through RunOperation so that, besides the control text, the
        /// value the dialog keeps for it is updated too.
        /// </summary>
        private void ChangeDisplayType( Control c )
        {
            string sel = this.GetControlString( c );
            if( sel == "file" )
            {
                sync_attribute_Host.Text = String.Empty;
                // A file-system destination has no host or anonymous login, so both are cleared to
                // keep stale values from being saved with the new type.
                RunOperation( sync_attribute_Host );

                sync_attribute_AnonymousLogin.Checked = false;
                RunOperation( sync_attribute_AnonymousLogin );

            }
            else if( sel == "ftp" )
            {
                // nothing to do
            }
            else if( sel == "sftp" )
            {
                SetControl( sync_attribute_SftpServerValidation, "validation-none" );
                SetControl( sync_attribute_SftpAuthentication, "authentication-password" );

                RunOperation( sync_attribute_SftpServerValidation );
                RunOperation( sync_attribute_SftpAuthentication );

                // The default port is set only when the port is empty, so a custom port survives
                // switching between SFTP and FTPS; 22 is the SFTP default and 21 is used for FTPS.
                if( String.IsNullOrEmpty( sync_attribute_Port.Text ) )
                {
                    sync_attribute_Port.Text = "22";
                    RunOperation( sync_attribute_Port );
                }
            }
            else if( sel == "ftps" )
            {
                SetControl( sync_attribute_FtpsServerValidation, "validation-host-address" );
                RunOperation( sync_attribute_FtpsServerValidation );

                if( string.IsNullOrEmpty( sync_attribute_Port.Text ) )
                {
                    sync_attribute_Port.Text = "21";
                    RunOperation( sync_attribute_Port );
                }
            }
            else if( sel == "syndicate" )
            {
                // Searches the whole page for a control named sync_attribute_ClickUrl whose
                // grandparent's type name contains "Syndicate", meaning one that belongs to that
                // provider's options control, and seeds it with a fixed default address. If the
                // provider did not load, nothing is found and no value is set.
                var clickUrl = Controls.Find( "sync_attribute_ClickUrl", true )
                                       .Where( item => item.Parent.Parent.GetType().Name.Contains( "Syndicate" ) )
                                       .FirstOrDefault();
                if( clickUrl != null )
                {
                    SetControl( clickUrl, "https://core-subdomain.bravais.com" );
                }
            }

            // SetDisplay runs before the clearing steps, so its visibility choices use the new
            // type. ClearSftpSettings and ClearFtpsSettings run for every type, including SFTP and
            // FTPS themselves, so key and certificate paths never carry over.
            this.SetDisplay( c );
            this.ClearSftpSettings();
            this.ClearFtpsSettings();
            // The binding fields are kept when the primary editor already has a source-control
            // provider; otherwise they are emptied and re-enabled for a new binding.
            if( Application.Shared.PrimaryEditor.SourceControlProvider == null )
            {
                this.ClearSCMSettings();
            }
        }

        /// <summary>
        /// Turns the selected type into a set of show flags and applies them to the groups in one
        /// pass, between SuspendLayout and ResumeLayout. For plug-in types the flags come from the
        /// provider. For a type with no loaded provider, every row below the unsupported-type
        /// message is hidden.
        /// </summary>
        private void SetDisplay( Control c )
        {
            string sel = this.GetControlString( c );

            // Layout is suspended while many groups change visibility, so the table relayouts once
            // at ResumeLayout.
            this.SuspendLayout();

            // A default comment is filled in only when the comment is empty. Source control is
            // excluded because its branch below sets its own default comment.
            if( String.IsNullOrEmpty( this.sync_attribute_Comment.Text ) && sel != "scm" )
            {
                sync_attribute_Comment.Text = Strings.Get( 75, "This is my publish destination" );
            }

            this.mSalesforceProxyGroup.Visible = false;
            this.mSearchDestinationGroup.Visible = false;

            // Shows only the options control whose key matches the selected type and hides the
            // rest. This index needs an entry in mDestinationOptions for every loaded provider.
            foreach( string type in mDestinationProviders.Select( x => x.DestinationType ) )
            {
                mDestinationOptions[ type ].Visible = ( type == sel );
            }

            // Every flag starts false except knownType and showConnectionMode, so a branch only
            // turns on what it needs. For example, "elastic" shows only the search URL group and
            // requires the log-file upload.
            bool knownType = true;
            bool requiresActivation = false;
            bool hasBasicLogin = false;
            bool showHostAndPort = false;
            bool showFileProps = false;
            bool showFtpProps = false;
            bool showSftpProps = false;
            bool showFtpsProps = false;
            bool showScmProps = false;
            bool requiresLogin = false;
            bool hasAnonymousLogin = false;
            bool sandboxLogin = false;
            bool hasDestinationId = false;
            bool uploadLogFile = false;
            bool showConnectionMode = true;

            if( sel == "elastic" )
            {
                this.mSearchDestinationGroup.Visible = true;
                uploadLogFile = true;
            }
            else if( sel == "file" )
            {
                showFileProps = true;
                // A new file, FTP, SFTP or FTPS destination gets "public_html" as its directory.
                // During loading the saved directory is kept.
                if( !mLoading )
                {
                    this.SetControl( this.sync_attribute_Directory, "public_html" );
                }
            }
            else if( sel == "ftp" )
            {
                showHostAndPort = true;
                showFileProps = true;
                showFtpProps = true;
                requiresLogin = true;
                hasAnonymousLogin = true;
                if( !mLoading )
                {
                    this.SetControl( this.sync_attribute_Directory, "public_html" );
                }
            }
            else if( sel == "sftp" )
            {
                showHostAndPort = true;
                showFileProps = true;
                showSftpProps = true;
                requiresLogin = true;
                hasAnonymousLogin = true;
                showConnectionMode = false;

                if( !mLoading )
                {
                    this.SetControl( this.sync_attribute_Directory, "public_html" );
                }
            }
            else if( sel == "ftps" )
            {
                showHostAndPort = true;
                showFileProps = true;
                showFtpsProps = true;
                requiresLogin = true;
                if( !mLoading )
                {
                    this.SetControl( this.sync_attribute_Directory, "public_html" );
                }
            }
            else if( sel == "scm" )
            {
                showFileProps = true;
                requiresLogin = true;
                showScmProps = true;

                // The remote-repository controls and Push to Remote are shown only when the bound
                // provider type is exactly "Git".
                var isGit = sync_attribute_ProviderType.Text == "Git";

                var remoteVisible = mRemoteButton.Visible = mRemoteLabel.Visible = isGit;
                sync_attribute_RemoteRepository.Visible = sync_attribute_PushToRemote.Visible = remoteVisible;

                if( String.IsNullOrEmpty( this.sync_attribute_Comment.Text ) )
                {
                    sync_attribute_Comment.Text = Strings.Get( 76, "Publish to source control." );
                }
                // Focus moves to the directory because a source-control destination needs a folder
                // before Detect or New can be used, as the warning label explains.
                sync_attribute_Directory.Focus();

                if( !mLoading )
                {
                    this.SetControl( this.sync_attribute_Directory, String.Empty );
                }

                // The binding fields are read-only here; only Detect or the bind dialog fill them.
                sync_attribute_ProviderType.Enabled = sync_attribute_Database.Enabled = sync_attribute_DatabaseRoot.Enabled = false;
            }
            else
            {
                IDestinationProvider provider = this.GetDestinationProvider( sel );
                if( provider != null )
                {
                    requiresActivation = provider.RequiresActivation;
                    requiresLogin = provider.HasLogin;
                    sandboxLogin = provider.HasSandbox;
                    hasBasicLogin = provider.HasBasicLogin;
                    hasDestinationId = provider.HasDestinationId;
                    // Reads the saved SandboxLogin value from the property bag, not the checkbox,
                    // so the provider's host name matches what was saved. If the value is missing
                    // or not a boolean, TryParse leaves sandbox false.
                    bool.TryParse( this.PropertiesDialog.PropertyBag[ new PropertyPath( "attribute/SandboxLogin" ) ]?.ToString(), out var sandbox );
                    uploadLogFile = provider.RequiresUploadLogFile;

                    // Providers that sync with the common host write their own host name into the
                    // Host field, which GetHost and the credential lookup then use.
                    if( provider.SyncsWithCommonHost )
                    {
                        this.SyncCommonHostWithProvider( provider, sandbox );
                    }

                    // For plug-in types the directory always comes from the provider's GetPath and
                    // overwrites whatever was typed or loaded.
                    this.sync_attribute_Directory.Text = provider.GetPath();
                    this.RunOperation( this.sync_attribute_Directory );
                }
                else
                {
                    knownType = false;
                    string errorMessage = string.Format( Strings.Get( 83, "{0} is an unsupported destination type." ), sel );
                    // If the type is one of the known plug-in keys whose provider did not load,
                    // the message names the missing feature. Otherwise the generic
                    // unsupported-type message with the raw key is shown.
                    if( this.mKnownProviders.TryGetValue( sel, out string providerName ) )
                    {
                        errorMessage = string.Format( Strings.Get( 84, "You do not have the {0} feature installed. You can modify the Flare installation from Add/Remove Programs in your Control Panel (Uninstall/Change) in order to include the {0} feature." ), providerName );
                    }

                    this.mUnsupportedType.Text = errorMessage;
                }
            }
            // The activation buttons and license text appear only for a known type that requires
            // activation.
            this.mUnsupportedType.Visible = !knownType;
            this.mActivationPanel.Visible = knownType && requiresActivation;
            this.mLicenseInformation.Visible = knownType && requiresActivation;

            if( knownType )
            {
                if( requiresActivation )
                {
                    this.DisplayLicenseInformation();
                }
                this.mServerGroup.Visible = showHostAndPort;
                this.mDestinationGroup.Visible = showFileProps;
                this.mSftpSettings.Visible = showSftpProps;
                this.mFTPSSettings.Visible = showFtpsProps;
                this.mSourceControl.Visible = showScmProps;
                this.mSCMWarningLabel.Visible = showScmProps;
                this.mCredentialsGroup.Visible = requiresLogin;
                this.sync_attribute_AnonymousLogin.Visible = hasAnonymousLogin;
                this.mDestinationIdGroup.Visible = hasDestinationId;
                // The view and upload groups are hidden whenever the search-destination group is
                // showing, which only the "elastic" type does; the upload group is also hidden for
                // "syndicate".
                this.mViewGroup.Visible = !this.mSearchDestinationGroup.Visible;
                this.mUploadGroup.Visible = !this.mSearchDestinationGroup.Visible && sel != "syndicate";
                this.sync_attribute_BasicLogin.Visible = hasBasicLogin;
                this.sync_attribute_SandboxLogin.Visible = sandboxLogin;
                // When a type requires the log-file upload, the checkbox is disabled. The next
                // block forces it checked, so the user cannot turn it off.
                this.sync_attribute_UploadLogFile.Enabled = !uploadLogFile;
                this.label16.Visible = showConnectionMode;
                this.sync_attribute_ConnectionMode.Visible = showConnectionMode;

                // RunOperation follows the forced check so the stored value matches the checkbox.
                if ( uploadLogFile && !this.sync_attribute_UploadLogFile.Checked )
                {
                    this.sync_attribute_UploadLogFile.Checked = uploadLogFile;
                    this.RunOperation( this.sync_attribute_UploadLogFile );
                }
                // A type that uses a destination ID gets a fresh GUID if none is saved yet; an
                // existing ID is never replaced here.
                if ( hasDestinationId && string.IsNullOrEmpty( this.GetControlString( this.sync_attribute_DestinationId ) ) )
                {
                    this.GenerateDestinationId();
                }
            }
            else
            {
                // Hides every control whose row is below the unsupported-type message (row 3 in
                // the designer layout), which removes the server, destination, credentials and
                // upload groups for an unknown type.
                int row = this.mMainTableLayoutPanel.GetRow( mUnsupportedType );
                foreach( Control subControl in this.mMainTableLayoutPanel.Controls )
                {
                    if( this.mMainTableLayoutPanel.GetRow( subControl ) > row )
                    {
                        subControl.Visible = false;
                    }
                }
            }
            this.ResumeLayout();

            // When the dialog sizes itself to its content, raising the minimum-size change lets it
            // recompute after groups were shown or hidden.
            if( this.AutoMinimumSize )
            {
                OnMinimumSizeChanged( EventArgs.Empty );
            }
        }

        /// <summary>
        /// Empties the known-hosts or public-key path and the SFTP key file and password, pushing
        /// each cleared value through RunOperation.
        /// </summary>
        private void ClearSftpSettings()
        {
            sync_attribute_SftpHostFile.Text = String.Empty;
            RunOperation( sync_attribute_SftpHostFile );
            sync_attribute_SftpPrivateKeyFile.Text = String.Empty;
            RunOperation( sync_attribute_SftpPrivateKeyFile );
            sync_attribute_SftpPrivateKeyPassword.Text = String.Empty;
            RunOperation( sync_attribute_SftpPrivateKeyPassword );
        }

        /// <summary>
        /// Empties the FTPS common name, certificate file and private key file. The key password
        /// field is left untouched.
        /// </summary>
        private void ClearFtpsSettings()
        {
            sync_attribute_FtpsServerCommonName.Text = String.Empty;
            RunOperation( sync_attribute_FtpsServerCommonName );
            sync_attribute_FtpsCertificateFile.Text = String.Empty;
            RunOperation( sync_attribute_FtpsCertificateFile );
            sync_attribute_FtpsPrivateKeyFile.Text = String.Empty;
            RunOperation( sync_attribute_FtpsPrivateKeyFile );
        }

        /// <summary>
        /// Removes a source-control binding: the three binding fields are emptied and stay
        /// read-only. Anonymous login is shown again and the credentials group is re-enabled for
        /// the next type.
        /// </summary>
        private void ClearSCMSettings()
        {
            this.sync_attribute_Database.Text = this.sync_attribute_DatabaseRoot.Text = this.sync_attribute_ProviderType.Text = string.Empty;
            this.sync_attribute_ProviderType.Enabled = this.sync_attribute_Database.Enabled = this.sync_attribute_DatabaseRoot.Enabled = false;
            this.sync_attribute_AnonymousLogin.Visible = true;
            this.mCredentialsGroup.Enabled = true;
        }

        /// <summary>
        /// A new server-validation choice drops any path entered for the old one, since a hosts
        /// file and a public key file are not interchangeable.
        /// </summary>
        private void ChangeSftpServerValidation( Control c )
        {
            if( !String.IsNullOrEmpty( sync_attribute_SftpHostFile.Text ) )
            {
                sync_attribute_SftpHostFile.Text = String.Empty;
                RunOperation( sync_attribute_SftpHostFile );
            }
            SetSftpServerValidation( c );
        }

        /// <summary>
        /// Maps the list key to the enum, with None for an unknown key. Both
        /// ChangeSftpServerValidation and OnUpdateUI call it, so the field follows the combo box.
        /// </summary>
        private void SetSftpServerValidation( Control c )
        {
            string s = GetControlString( c );
            SftpServerValidation v = SftpServerValidation.None;
            if( s == "validation-hosts-file" )
            {
                v = SftpServerValidation.HostsFile;
            }
            else if( s == "validation-public-key-file" )
            {
                v = SftpServerValidation.PublicKeyFile;
            }
            mSftpValidation = v;
        }

        /// <summary>
        /// Switching to password authentication clears the key file and key password. RunOperation
        /// runs only for fields that had a value.
        /// </summary>
        private void ChangeSftpAuthentication( Control c )
        {
            if( GetControlString( c ) == "authentication-password" )
            {
                if( !String.IsNullOrEmpty( sync_attribute_SftpPrivateKeyFile.Text ) )
                {
                    sync_attribute_SftpPrivateKeyFile.Text = String.Empty;
                    RunOperation( sync_attribute_SftpPrivateKeyFile );
                }

                if( !String.IsNullOrEmpty( sync_attribute_SftpPrivateKeyPassword.Text ) )
                {
                    sync_attribute_SftpPrivateKeyPassword.Text = String.Empty;
                    RunOperation( sync_attribute_SftpPrivateKeyPassword );
                }
            }
            SetSftpAuthentication( c );
        }

        /// <summary>
        /// Two list keys map to PrivateKeyFile: the "authentication-private-key-file" key offered
        /// in the list and "authentication-public-key", which a saved destination may still hold.
        /// Any other key means Password.
        /// </summary>
        private void SetSftpAuthentication( Control c )
        {
            string s = GetControlString( c );
            mSftpAuthentication = ( ( s == "authentication-public-key" ) || ( s == "authentication-private-key-file" ) ? SftpAuthentication.PrivateKeyFile : SftpAuthentication.Password );
        }

        /// <summary>
        /// The common-name choice keeps the common name and clears only the certificate and key
        /// files. Any other choice clears all three FTPS fields through ClearFtpsSettings.
        /// </summary>
        private void ChangeFtpsServerValidation( Control c )
        {
            if( this.GetControlString( c ) == "validation-common-name" )
            {
                sync_attribute_FtpsCertificateFile.Text = String.Empty;
                RunOperation( sync_attribute_FtpsCertificateFile );
                sync_attribute_FtpsPrivateKeyFile.Text = String.Empty;
                RunOperation( sync_attribute_FtpsPrivateKeyFile );
            }
            else
            {
                this.ClearFtpsSettings();
            }
            this.SetFtpsServerValidation( c );
        }

        /// <summary>
        /// Only for FTPS: a saved validation key outside the three listed ones is replaced with
        /// "validation-host-address". OnDialogVisible calls it before SetFtpsServerValidation so
        /// the enum and the combo box agree.
        /// </summary>
        private void NormalizeFtpsServerValidation()
        {
            if( this.GetControlString( this.sync_attribute_Type ) != "ftps" )
            {
                return;
            }

            string validation = this.GetControlString( this.sync_attribute_FtpsServerValidation );
            if( ( validation == "validation-host-address" )
                || ( validation == "validation-common-name" )
                || ( validation == "validation-private-key" ) )
            {
                return;
            }

            this.SetControl( this.sync_attribute_FtpsServerValidation, "validation-host-address" );
            this.RunOperation( this.sync_attribute_FtpsServerValidation );
        }

        /// <summary>
        /// Maps the list key to the enum, with HostName for "validation-host-address" and for any
        /// unknown key.
        /// </summary>
        private void SetFtpsServerValidation( Control c )
        {
            string s = this.GetControlString( c );
            FtpsValidation v = FtpsValidation.HostName;
            if( s == "validation-common-name" )
            {
                v = FtpsValidation.CommonName;
            }
            else if( s == "validation-private-key" )
            {
                v = FtpsValidation.PrivateKey;
            }
            mFtpsValidation = v;
        }

        /// <summary>
        /// Asks the provider for its host name, for sandbox or production, and writes it to the
        /// Host field only when it differs. This skips RunOperation when nothing changed. A null
        /// provider leaves the host as it is.
        /// </summary>
        public void SyncCommonHostWithProvider( IDestinationProvider dp, bool isSandbox )
        {
            if( dp != null )
            {
                string hostname = dp.GetHostName( isSandbox );
                if( this.sync_attribute_Host.Text != hostname )
                {
                    this.sync_attribute_Host.Text = hostname;
                    this.RunOperation( this.sync_attribute_Host );
                }
            }
        }

        /// <summary>
        /// Returns the key under which credentials are stored. For "scm" it is the bound database
        /// text. For a loaded plug-in type it is the provider's host name for the given sandbox
        /// flag, and otherwise it is the Host field.
        /// </summary>
        protected string GetHost( string type, bool isSandbox )
        {
            string hostName;

            if( type == "scm" )
            {
                hostName = this.GetControlString( this.sync_attribute_Database );
            }
            else
            {
                var provider = this.GetDestinationProvider( type );
                if( provider != null )
                {
                    hostName = provider.GetHostName( isSandbox );
                }
                else
                {
                    hostName = this.GetControlString( this.sync_attribute_Host );
                }
            }
            return hostName;
        }

        /// <summary>
        /// Updates the credential status label and mHasCredentials from the safe. With anonymous
        /// login checked, it skips the lookup: the label is emptied, the colour is black, and
        /// mHasCredentials keeps its old value.
        /// </summary>
        private void SetCredentialsInformationText()
        {
            string displayString = null;
            Color foreColor = Color.Black;

            string type = this.GetControlString( sync_attribute_Type );
            if( !sync_attribute_AnonymousLogin.Checked )
            {
                string host = GetHost( type, IsSandbox );
                string folder = this.GetControlString( sync_attribute_Directory );
                // The cache skips reopening the registry and reloading the safe on every
                // OnUpdateUI while host and folder stay the same. The label must also be
                // non-empty, so ClearCredentials can force a new check by emptying it.
                if( ( host == mCachedHost )
                    && ( folder == mCachedFolder )
                    && !String.IsNullOrEmpty( mCredentialsInformation.Text ) )
                {
                    return;
                }
                string user = null;
                string pass = null;

                using( Registry passwordRootRegKey = OpenPasswordRegistryRoot() )
                {
                    var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                    safe.Load();
                    // For source control the lookup runs only when both the database and the
                    // folder are set. With either one empty, user and pass stay null and the
                    // status reads "Please set credentials".
                    if( type == "scm" )
                    {
                        if( !string.IsNullOrEmpty( host ) && !string.IsNullOrEmpty( folder ) )
                        {
                            safe.LookupCredential( host, this.CredentialDirectory, out user, out pass );
                        }
                    }
                    else
                    {
                        safe.LookupCredential( host, this.CredentialDirectory, out user, out pass );
                    }
                }

                // A user name is always needed. A password is needed for every type except SFTP,
                // where a key file can stand in for it. For example, user "u" with an empty
                // password counts as set for "sftp" but not for "ftp".
                bool requireUsername = ( DestinationType != "sftp" );
                mHasCredentials = ( !String.IsNullOrEmpty( user ) && ( !requireUsername || !String.IsNullOrEmpty( pass ) ) );

                if( !mHasCredentials )
                {
                    displayString = Strings.Get( 59, "Please set credentials" );
                    foreColor = Color.DarkRed;
                }
                else
                {
                    displayString = Strings.Get( 60, "Credentials are set" );
                    foreColor = Color.Green;
                }
                mCachedHost = host;
                mCachedFolder = folder;
            }
            SetCredentialsInformationText( displayString, foreColor );
        }

        /// <summary>
        /// Null text is shown as an empty label, which is what the anonymous-login path relies on.
        /// </summary>
        private void SetCredentialsInformationText( string text, Color color )
        {
            mCredentialsInformation.Text = text ?? String.Empty;
            mCredentialsInformation.ForeColor = color;
        }

        /// <summary>
        /// Setting both cache fields to null makes the next status check reload the safe for any
        /// non-null host and folder. Listeners of CacheCleared are then told.
        /// </summary>
        private void ClearCachedValues()
        {
            mCachedHost = null;
            mCachedFolder = null;
            if( CacheCleared != null )
            {
                CacheCleared( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// Raises CredentialsChanged only when someone has subscribed.
        /// </summary>
        private void OnCredentialsChanged()
        {
            if( CredentialsChanged != null )
            {
                CredentialsChanged( this, EventArgs.Empty );
            }
        }

        #endregion

        #region Dialog overrides

        /// <summary>
        /// Runs before the saved values are shown. It sets mLoading, registers defaults, and fills
        /// every drop-down list with its internal key and localized caption. base.OnDialogInit is
        /// called last, after all of these are in place.
        /// </summary>
        protected override void OnDialogInit( EventArgs e )
        {
            // Stays true until OnDialogVisible ends, covering the whole time saved values are
            // being applied.
            mLoading = true;

            // Set defaults
            this.SetDefaultValue( this.sync_attribute_ChangedOnly, true );
            this.SetDefaultValue( this.sync_attribute_RemoveStale, true );
            this.SetDefaultValue( this.sync_attribute_UploadLogFile, true );
            this.SetDefaultValue( this.sync_attribute_ConnectionMode, PublishConnectionModes.Passive.ToString() );

            this.ClearList( this.sync_attribute_Type );
            this.AddList( this.sync_attribute_Type, "elastic", Strings.Get( 109, "Elasticsearch" ) );
            AddList( sync_attribute_Type, "ftp", Strings.Get( 1, "FTP" ) );
            this.AddList( this.sync_attribute_Type, "file", Strings.Get( 2, "File System" ) );
            this.AddList( this.sync_attribute_Type, "sftp", Strings.Get( 36, "SFTP" ) );
            this.AddList( this.sync_attribute_Type, "ftps", Strings.Get( 37, "FTPS" ) );
            this.AddList( this.sync_attribute_Type, "scm", Strings.Get( 65, "Source Control" ) );

            // Plug-in types are added from mKnownProviders, not from the loaded providers, so a
            // destination saved with a missing plug-in still shows its type name.
            foreach( KeyValuePair<string, string> kvp in this.mKnownProviders )
            {
                this.AddList( this.sync_attribute_Type, kvp.Key, kvp.Value );
            }

            this.ClearList( this.sync_attribute_SftpServerValidation );
            this.AddList( this.sync_attribute_SftpServerValidation, "validation-none", Strings.Get( 38, "None" ) );
            this.AddList( this.sync_attribute_SftpServerValidation, "validation-hosts-file", Strings.Get( 39, "Known Hosts File" ) );
            this.AddList( this.sync_attribute_SftpServerValidation, "validation-public-key-file", Strings.Get( 40, "Public Key File" ) );

            this.ClearList( this.sync_attribute_SftpAuthentication );
            this.AddList( this.sync_attribute_SftpAuthentication, "authentication-password", Strings.Get( 41, "Password" ) );
            this.AddList( this.sync_attribute_SftpAuthentication, "authentication-private-key-file", Strings.Get( 120, "Private Key File" ) );

            this.ClearList( this.sync_attribute_FtpsServerValidation );
            this.AddList( this.sync_attribute_FtpsServerValidation, "validation-host-address", Strings.Get( 45, "Server Certificate" ) );
            this.AddList( this.sync_attribute_FtpsServerValidation, "validation-common-name", Strings.Get( 32, "Server Common Name" ) );
            this.AddList( this.sync_attribute_FtpsServerValidation, "validation-private-key", Strings.Get( 46, "Private Key" ) );

            this.ClearList( this.sync_attribute_ConnectionMode );
            this.AddList( this.sync_attribute_ConnectionMode, PublishConnectionModes.Active.ToString(), Strings.Get( 61, "Active" ) );
            this.AddList( this.sync_attribute_ConnectionMode, PublishConnectionModes.Passive.ToString(), Strings.Get( 62, "Passive" ) );

            this.SetDefaultValue( this.sync_attribute_PushToRemote, false );
            this.SetDefaultValue( this.sync_attribute_ProviderType, string.Empty );
            this.SetDefaultValue( this.sync_attribute_Database, string.Empty );
            this.SetDefaultValue( this.sync_attribute_DatabaseRoot, string.Empty );
            this.SetDefaultValue( this.sync_attribute_SandboxLogin, false );

            CreateQuickHelpButton( sync_attribute_RemoveStale, AnchorStyles.Right, null, QuickHelpIcon.None )
                        .HelpText = Strings.Get( 112, "Select this option if you want Flare to identify files that were previously published to the destination but are no longer in the files to be published. Flare will then remove such files from the destination." );
            CreateQuickHelpButton( mGenerateDestinationId, AnchorStyles.Right, null, QuickHelpIcon.None )
                        .HelpText = Strings.Get( 113, "The destination ID is used to track the set of files published to this destination." );

            // Every list, default and help button is set up before this call.
            base.OnDialogInit( e );
        }


        /// <summary>
        /// Called on each UI refresh. It refreshes the credential status and sets enabling for the
        /// selected type: SFTP and FTPS file fields follow their validation and authentication
        /// choices, source control works out bind, detect and login availability, and plug-in types
        /// take their state from the provider.
        /// </summary>
        protected override void OnUpdateUI( Control c )
        {
            string sel = GetControlString( sync_attribute_Type );
            string viewUrl = GetControlString( sync_attribute_ViewUrl );
            string host = GetControlString( sync_attribute_Host );

            bool isScm = ( sel == "scm" );

            mBrowse.Enabled = true;
            mOpen.Enabled = !string.IsNullOrEmpty( viewUrl );
            SetCredentialsInformationText();

            // For the built-in types, Login is available only with a host and without anonymous
            // login; source control sets it in its own branch below.
            bool hasLogin = ( !String.IsNullOrEmpty( host ) && !sync_attribute_AnonymousLogin.Checked );

            // Enabled is assigned only when the value changes, which avoids needless repaints on
            // frequent refreshes.
            if( !isScm && ( mLogin.Enabled != hasLogin ) )
            {
                mLogin.Enabled = hasLogin;
            }

            // Both SFTP enums are re-read first, because the combo boxes may have been set by
            // loading rather than by a selection event.
            if( sel == "sftp" )
            {
                SetSftpAuthentication( sync_attribute_SftpAuthentication );
                SetSftpServerValidation( sync_attribute_SftpServerValidation );

                sync_attribute_SftpHostFile.Enabled = ( mSftpValidation != SftpServerValidation.None );
                mOpenHostsFile.Enabled = ( mSftpValidation != SftpServerValidation.None );
                mOpenPrivateKeyFile.Enabled = ( mSftpAuthentication == SftpAuthentication.PrivateKeyFile );
                sync_attribute_SftpPrivateKeyFile.Enabled = ( mSftpAuthentication == SftpAuthentication.PrivateKeyFile );
                sync_attribute_SftpPrivateKeyPassword.Enabled = ( mSftpAuthentication == SftpAuthentication.PrivateKeyFile );
            }
            else if( sel == "ftps" )
            {
                // Common name is editable for the common-name and private-key choices; the
                // certificate, key file, key password and both browse buttons only for private-key
                // validation.
                this.sync_attribute_FtpsServerCommonName.Enabled = ( mFtpsValidation == FtpsValidation.CommonName || mFtpsValidation == FtpsValidation.PrivateKey );
                this.sync_attribute_FtpsCertificateFile.Enabled = ( mFtpsValidation == FtpsValidation.PrivateKey );
                this.sync_attribute_FtpsPrivateKeyFile.Enabled = ( mFtpsValidation == FtpsValidation.PrivateKey );
                this.sync_attribute_FtpsPrivateKeyPassword.Enabled = ( mFtpsValidation == FtpsValidation.PrivateKey );
                this.mFtpsOpenCertificateFile.Enabled = ( mFtpsValidation == FtpsValidation.PrivateKey );
                this.mFtpsOpenPrivateKeyFile.Enabled = ( mFtpsValidation == FtpsValidation.PrivateKey );
            }
            else if( isScm )
            {
                // Only the "Git" provider type needs login credentials, and only for pushing to a
                // remote.
                bool authRequired = !String.IsNullOrEmpty( sync_attribute_ProviderType.Text )
                    && ( sync_attribute_ProviderType.Text == "Git" );

                // Worked cases: not Git, login enabled; Git with push checked and a remote chosen,
                // enabled; Git without push or without a remote, disabled.
                hasLogin = ( !authRequired || ( authRequired && sync_attribute_PushToRemote.Checked && !String.IsNullOrEmpty( sync_attribute_RemoteRepository.Text ) ) );

                // With no bound provider type, login is always disabled, whatever the line above
                // decided.
                hasLogin = String.IsNullOrEmpty( sync_attribute_ProviderType.Text ) ? false : hasLogin;
                if( hasLogin != mLogin.Enabled )
                {
                    mLogin.Enabled = hasLogin;
                }

                // The remote list and its button follow the Push to Remote checkbox, but only
                // while that checkbox is enabled.
                if( sync_attribute_PushToRemote.Enabled )
                {
                    sync_attribute_RemoteRepository.Enabled = mRemoteButton.Enabled = sync_attribute_PushToRemote.Checked;
                }

                // The display box shows the bound provider type, swapping in a longer display name
                // for one type string and showing every other type string unchanged.
                mDisplayProviderType.Text = sync_attribute_ProviderType.Text == "Perforce" ? "Perforce Helix Core" : sync_attribute_ProviderType.Text;

                sync_attribute_AnonymousLogin.Visible = false;
                var isGit = mRemoteButton.Visible = mRemoteLabel.Visible = sync_attribute_ProviderType.Text == "Git";
                sync_attribute_PushToRemote.Visible = sync_attribute_RemoteRepository.Visible = isGit;

                // Binding is allowed when the calling editor has no source-control provider, or
                // when the chosen directory lies outside that provider's working folder.
                // FindCallerEditor is called up to three times here.
                bool canBind = ( this.RootDialog.FindCallerEditor().SourceControlProvider == null )
                                || ( ( this.RootDialog.FindCallerEditor().SourceControlProvider != null )
                                    && !this.RootDialog.FindCallerEditor().SourceControlProvider.WorkingFolder.IsPrefixOf( new Url( sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ) ) );
                canBind = canBind && !String.IsNullOrEmpty( this.GetControlString( this.sync_attribute_Directory ) );

                // Bound means the database, database root and provider type are all non-empty; one
                // empty field counts as unbound.
                bool isBound = !( ( String.IsNullOrEmpty( sync_attribute_Database.Text ) || String.IsNullOrEmpty( sync_attribute_DatabaseRoot.Text ) || String.IsNullOrEmpty( sync_attribute_ProviderType.Text ) ) );
                canBind = canBind && !isBound;

                if( mBindButton.Enabled != canBind )
                {
                    mBindButton.Enabled = canBind;
                }

                // Detect needs only an unbound destination and a directory, while New also needs
                // the directory outside the editor's working folder.
                bool canDetect = !isBound && !String.IsNullOrEmpty( this.GetControlString( this.sync_attribute_Directory ) );
                if( mDetectButton.Enabled != canDetect )
                {
                    mDetectButton.Enabled = canDetect;
                }

                // The credentials group is hidden for exactly one provider type string and shown
                // for every other, including an empty one.
                bool hasProvider = ( sync_attribute_ProviderType.Text != "Microsoft Team Foundation Server" );
                if( mCredentialsGroup.Visible != hasProvider )
                {
                    mCredentialsGroup.Visible = hasProvider;
                }

                // The remote list is filled from the provider only once, when it is still empty
                // and no remote name is selected. The saved remote is then selected again, since
                // the list was empty when the saved value was applied.
                if( authRequired && !String.IsNullOrEmpty( Database ) && string.IsNullOrEmpty( RemoteName ) && sync_attribute_RemoteRepository.Items.Count == 0 )
                {
                    using( var sourceControl = SourceControlProvider )
                    {
                        foreach( var kvp in (sourceControl as IDistributedProvider ).Remotes )
                        {
                            AddList( this.sync_attribute_RemoteRepository, kvp.Key );
                        }
                    }

                    // Looks up the saved remote by its property key and selects it only if one was
                    // stored.
                    var savedRemote = this.PropertiesDialog.PropertyBag[ "attribute_RemoteRepository" ];
                    if( savedRemote != null )
                    {
                        SetControl( sync_attribute_RemoteRepository, savedRemote);
                    }
                }
            }
            else
            {
                // Plug-in types take login, logout, anonymous-login, log-file and activation state
                // from the provider each refresh. A disabled provider greys out the destination,
                // credentials and proxy groups.
                var provider = GetDestinationProvider( sel );
                if( provider != null )
                {
                    this.mLogin.Enabled = provider.HasLogin;
                    this.mLogout.Visible = provider.HasLogout;
                    this.mLogout.Enabled = this.HasCredentials;

                    this.sync_attribute_AnonymousLogin.Visible = provider.HasAnonymousLogin;
                    this.sync_attribute_UploadLogFile.Enabled = !provider.RequiresUploadLogFile;

                    this.mActivationPanel.Visible = provider.RequiresActivation;
                    this.mActivateButton.Visible = ( provider.InTrial || !provider.IsActivated );
                    this.mDeactivateButton.Visible = ( provider.IsActivated );

                    bool enabled = provider.IsEnabled;
                    // The proxy group is enabled here but not shown, since SetDisplay hides it for
                    // every type.
                    this.mDestinationGroup.Enabled = this.mCredentialsGroup.Enabled = this.mSalesforceProxyGroup.Enabled = enabled;

                    bool hasCredentials = ( provider.IsEnabled && this.HasCredentials );

                    // An options control that implements IDestinationOptionsControl is told
                    // whether credentials exist. Any other options control is simply enabled or
                    // disabled by the same test.
                    IDestinationOptionsControl options = this.mDestinationOptions[ sel ] as IDestinationOptionsControl;
                    if( options != null )
                    {
                        options.HasCredentials = hasCredentials;
                    }
                    else
                    {
                        Control optionsControl = this.mDestinationOptions[ sel ];
                        if( optionsControl != null )
                        {
                            optionsControl.Enabled = hasCredentials;
                        }
                    }
                }
            }

            // Upload Only Changed Files and Remove Outdated Published Files both depend on the log
            // file; clearing Upload Log File disables both.
            sync_attribute_ChangedOnly.Enabled = sync_attribute_UploadLogFile.Checked;
            sync_attribute_RemoveStale.Enabled = sync_attribute_UploadLogFile.Checked;
            // Copy Credentials appears only in debug mode and is enabled by the cached credential
            // flag.
            this.mCopyCredentials.Visible = GlobalVariables.DebugMode;
            this.mCopyCredentials.Enabled = this.HasCredentials;

            base.OnUpdateUI( c );
        }



        /// <summary>
        /// Runs after the saved values are in the controls. SetDisplay runs while mLoading is still
        /// true, so no default directory replaces the saved one. The enum fields are then synced
        /// from the loaded combo values before mLoading is cleared.
        /// </summary>
        protected override void OnDialogVisible( EventArgs e )
        {
            base.OnDialogVisible( e );
            SetDisplay( sync_attribute_Type );

            SetSftpAuthentication( sync_attribute_SftpAuthentication );
            SetSftpServerValidation( sync_attribute_SftpServerValidation );

            // The FTPS choice is normalized before it is read, so an unknown saved key becomes
            // host-address validation in both the combo box and the enum.
            this.NormalizeFtpsServerValidation();
            SetFtpsServerValidation( sync_attribute_FtpsServerValidation );

            mLoading = false;
        }


        /// <summary>
        /// Sends selection changes of the four combo boxes that reset dependent fields to their
        /// handlers. Every other control is forwarded to base.OnValueChanged.
        /// </summary>
        protected override void OnSelectedIndexChanged( Control c )
        {
            if( c == sync_attribute_Type )
            {
                ChangeDisplayType( c );
            }
            else if( c == sync_attribute_SftpServerValidation )
            {
                ChangeSftpServerValidation( c );
            }
            else if( c == sync_attribute_SftpAuthentication )
            {
                ChangeSftpAuthentication( c );
            }
            else if( c == this.sync_attribute_FtpsServerValidation )
            {
                this.ChangeFtpsServerValidation( c );
            }
            else
            {
                base.OnValueChanged( c );
            }
        }

        /// <summary>
        /// Handles every button and clickable checkbox on the page. Handled controls return true,
        /// except the sandbox checkbox, Detect, New, Push to Remote and the remote button, which
        /// fall through to base.OnControlClicked at the end. The selected plug-in provider is
        /// looked up once at the start and is null for built-in types.
        /// </summary>
        protected override bool OnControlClicked( Control c )
        {
            IDestinationProvider provider = this.GetSelectedDestinationProvider();

            if( c == mBrowse )
            {
                IUrl u = null;
                using( IFolderDialog d = AppComponentLoader.TryLoadFolderDialog() )
                {
                    u = d.SelectFolder( this, Strings.Get( 3, "Select a destination folder:" ), "PickDestination" );
                }

                // Cancelling the folder dialog leaves the directory unchanged. A chosen folder is
                // stored as a file-system path and clears the credential cache, since credentials
                // are also keyed by folder.
                if( u != null )
                {
                    sync_attribute_Directory.Text = u.ToFileSystemPath();
                    RunOperation( sync_attribute_Directory );
                    ClearCachedValues();
                }
                return true;
            }
            else if( c == mOpen )
            {
                string s = this.GetControlString( this.sync_attribute_ViewUrl );
                this.UA.TrySendFile( "default", new Url( s, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ) );
                return true;
            }
            else if( c == this.sync_attribute_SandboxLogin )
            {
                // Toggling sandbox login switches the host to the provider's sandbox or production
                // name. It does not return, so control goes on to the login checks and then to the
                // base handler.
                this.SyncCommonHostWithProvider( provider, this.IsSandbox );
            }

            // Login and logout share one registry handle and a Publisher for the selected type,
            // whose host and directory give the credential folder key.
            if( ( c == this.mLogin ) || ( c == this.mLogout ) )
            {
                using( Registry passwordRootRegKey = this.OpenPasswordRegistryRoot() )
                {
                    bool sandbox = this.IsSandbox;
                    string type = GetControlString( sync_attribute_Type );
                    string host = GetHost( type, sandbox );
                    string folder = GetControlString( sync_attribute_Directory );
                    bool basicLogin = sync_attribute_BasicLogin.Checked;
                    // publisher.CredentialDirectory from this object is the credential key used by
                    // the certificate and login-dialog saves below.
                    var publisher = Publisher.Create( type );
                    publisher.Host = host;
                    publisher.Directory = folder;

                    if( c == this.mLogin )
                    {
                        var sourceControl = SourceControlProvider;
                        var distProvider = ( sourceControl as IDistributedProvider );
                        string remoteName = sync_attribute_RemoteRepository.Text;

                        // SSH-style Git remotes, whose address starts with lowercase letters or
                        // hyphens followed by "@" (for example "git@server"), use certificate
                        // login. Any other case goes to the plug-in provider or to the generic
                        // login dialog.
                        if( sync_attribute_ProviderType.Text == "Git" && Regex.IsMatch( distProvider.Remotes[ sync_attribute_RemoteRepository.Text ].ToString(), "^[a-z\\-]+@" ) )
                        {
                            if( !string.IsNullOrEmpty( remoteName ) )
                            {
                                using( var login = new CertificateLogin { ShowSaveCredentials = sourceControl.EnableCredentialSave() } )
                                {
                                    if( login.Run( this ) == DialogResult.OK )
                                    {
                                        var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                                        safe.Load();

                                        // Key credentials are stored under the database text: the
                                        // private key path as the user and the public key path as
                                        // the password. Without a key password, the user entry is
                                        // the bare private key path.
                                        if( string.IsNullOrEmpty( login.Password ) )
                                        {
                                            safe.AddCredential( sync_attribute_Database.Text, publisher.CredentialDirectory
                                                        , login.PrivateKeyFile.ToFileSystemPath(), login.PublicKeyFile.ToFileSystemPath() );
                                        }
                                        else
                                        {
                                            // With a key password, it is appended after a
                                            // semicolon. For example, key "C:\k\id" with password
                                            // "pw" is stored as the user "C:\k\id;pw".
                                            safe.AddCredential( sync_attribute_Database.Text, publisher.CredentialDirectory
                                                        , login.PrivateKeyFile.ToFileSystemPath() + ";" + login.Password, login.PublicKeyFile.ToFileSystemPath() );
                                        }

                                        safe.Save();

                                        // Copies the keys to the SSH folder only if the login
                                        // dialog asked for it, then forces the credential status
                                        // to be rechecked.
                                        login.SaveToSshFolderIfRequested();
                                        ClearCachedValues();
                                    }
                                }
                            }
                        }
                        else if( provider != null )
                        {
                            // A plug-in provider runs its own login and stores its own
                            // credentials. On success the cache is cleared and the host re-synced
                            // where the provider uses a common host.
                            if( provider.Login( this, this.UA, publisher.Directory, passwordRootRegKey, sandbox, basicLogin ) )
                            {
                                ClearCachedValues();
                                if( provider.SyncsWithCommonHost )
                                {
                                    this.SyncCommonHostWithProvider( provider, sandbox );
                                }

                                OnCredentialsChanged();
                            }
                        }
                        else
                        {
                            // The generic login dialog is told not to persist credentials itself;
                            // after OK this code stores them in the safe under the host and
                            // credential folder.
                            using( var d = new LoginDialog() )
                            {
                                d.RegistryFolder = Publisher.SafeRegistryFolder;
                                d.PasswordRegistryRoot = passwordRootRegKey;
                                d.LoginProvider = publisher;
                                d.DisplayAnonymousLogin = false;
                                d.PersistCredentials = false;

                                d.AlternateTitle = Strings.Get( 81, "Login Credentials" );

                                if( d.Run( this ) == DialogResult.OK )
                                {
                                    string user;

                                    if( !String.IsNullOrEmpty( publisher.Domain ) )
                                    {
                                        user = String.Format( "{0}\\{1}", publisher.Domain, publisher.User );
                                    }
                                    else
                                    {
                                        user = publisher.User;
                                    }

                                    var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                                    safe.Load();
                                    safe.AddCredential( host, publisher.CredentialDirectory, user, publisher.Password );
                                    safe.Save();
                                    ClearCachedValues();
                                    OnCredentialsChanged();
                                }
                            }
                        }
                        // The provider loaded for the certificate check is disposed on every login
                        // path, including when it is null.
                        sourceControl?.Dispose();
                    }

                    if( c == this.mLogout )
                    {
                        // Without a plug-in provider there is nothing remote to sign out of, so
                        // logout counts as successful and only the stored credential is removed.
                        bool logoutSuccessful = ( provider != null ? provider.Logout( this, UA, publisher.Directory, passwordRootRegKey, sandbox, false ) : true );
                        if( logoutSuccessful )
                        {
                            this.ClearCredentials();
                            this.ClearCachedValues();
                            if( provider != null && provider.SyncsWithCommonHost )
                            {
                                this.SyncCommonHostWithProvider( provider, sandbox );
                            }
                            this.OnCredentialsChanged();
                            this.UpdateUI();
                        }
                    }
                }
                return true;
            }
            else if( c == this.mCopyCredentials )
            {
                this.CopyCredentials();
                return true;
            }
            else if( c == mOpenHostsFile )
            {
                // A cancelled file pick returns null and leaves the path unchanged.
                IUrl u = FileExplorerFileDialog.SelectUrl( this, Strings.Get( 47, "Select a hosts file" ) );
                if( u != null )
                {
                    this.sync_attribute_SftpHostFile.Text = u.ToFileSystemPath();
                    RunOperation( sync_attribute_SftpHostFile );
                }
                return true;
            }
            else if( c == mOpenPrivateKeyFile )
            {
                IUrl u = FileExplorerFileDialog.SelectUrl( this, Strings.Get( 48, "Select a key file" ) );
                if( u != null )
                {
                    sync_attribute_SftpPrivateKeyFile.Text = u.ToFileSystemPath();
                    RunOperation( sync_attribute_SftpPrivateKeyFile );
                }
                return true;
            }
            else if( c == mFtpsOpenCertificateFile )
            {
                IUrl u = null;
                // The certificate picker is limited to files, not folders, and filtered to the
                // listed certificate extensions.
                using( FileExplorerFileDialog d = new FileExplorerFileDialog() )
                {
                    d.CanSelectFolder = false;
                    d.AddFilterExtensionList( Strings.Get( 49, "Certificate files" ), "cer;pem;pfx;p12" );
                    d.Text = Strings.Get( 50, "Select a certificate file" );
                    if( d.Run( this ) == DialogResult.OK )
                    {
                        u = d.SelectedUrl;
                    }
                }

                if( u != null )
                {
                    sync_attribute_FtpsCertificateFile.Text = u.ToFileSystemPath();
                    RunOperation( sync_attribute_FtpsCertificateFile );
                }
                return true;
            }
            else if( c == mFtpsOpenPrivateKeyFile )
            {
                IUrl u = null;

                using( FileExplorerFileDialog d = new FileExplorerFileDialog() )
                {
                    d.CanSelectFolder = false;
                    d.AddFilterExtensionList( Strings.Get( 51, "PVK Files" ), "pvk" );
                    d.Text = Strings.Get( 52, "Select a private key file" );
                    if( d.Run( this ) == DialogResult.OK )
                    {
                        u = d.SelectedUrl;
                    }
                }

                if( u != null )
                {
                    sync_attribute_FtpsPrivateKeyFile.Text = u.ToFileSystemPath();
                    RunOperation( sync_attribute_FtpsPrivateKeyFile );
                }
                return true;
            }
            else if( c == mFtpsViewCertificates )
            {
                CertificateViewer.ShowCertificateManager( this );

                return true;
            }
            else if( c == this.sync_attribute_UploadLogFile )
            {
                // Unchecking Upload Log File also unchecks Remove Outdated Published Files and
                // Upload Only Changed Files, since both depend on the log file.
                if( !this.sync_attribute_UploadLogFile.Checked )
                {
                    this.SetControl( this.sync_attribute_RemoveStale, false );
                    this.SetControl( this.sync_attribute_ChangedOnly, false );
                    this.RunOperation( this.sync_attribute_RemoveStale, false );
                    this.RunOperation( this.sync_attribute_ChangedOnly, false );
                }
                return true;
            }
            else if( c == this.mDetectButton )
            {
                Url u = new Url( sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute );

                // Git detection is tried first and general detection only if it finds nothing. A
                // directory with no detected provider leaves the binding untouched.
                ISourceControlProvider providerInstance = Application.Shared.TryDetectGitProvider( u );
                if( providerInstance == null )
                {
                    providerInstance = Application.Shared.TryDetectSourceControlProvider( u, true, false );
                }
                if( providerInstance != null )
                {
                    // Any earlier binding is cleared before the detected provider type, database
                    // and root are written and pushed through RunOperation.
                    ClearSCMSettings();
                    this.sync_attribute_ProviderType.Text = providerInstance.ProviderType;
                    RunOperation( this.sync_attribute_ProviderType, providerInstance.ProviderType );

                    this.sync_attribute_Database.Text = providerInstance.Database.ToString();
                    RunOperation( this.sync_attribute_Database, providerInstance.Database.ToString() );

                    this.sync_attribute_DatabaseRoot.Text = providerInstance.DatabaseRoot.ToString();
                    RunOperation( this.sync_attribute_DatabaseRoot, providerInstance.DatabaseRoot.ToString() );

                    // The detected binding is shown read-only, matching bindings loaded from a
                    // saved destination.
                    this.sync_attribute_ProviderType.Enabled = this.sync_attribute_Database.Enabled = this.sync_attribute_DatabaseRoot.Enabled = false;

                    // SaveCredentials stores the detected user and password only when both are
                    // non-empty, but always forces the credential status to refresh.
                    SaveCredentials( providerInstance.Database.ToString(), providerInstance.User, providerInstance.Password );
                }
            }
            else if( c == this.mBindButton )
            {
                ISourceControlBinder sourceControlBinder = Application.Shared.CreateSourceControlBinder();
                if( sourceControlBinder != null )
                {
                    sourceControlBinder.Mode = SourceControlBindingMode.Link;

                    Url u = new Url( sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute );

                    // The bind dialog gets a directory that exists, so a missing folder is created
                    // before it opens.
                    if( !u.DoesDirectoryExist() )
                    {
                        FileSystem.Shared.TryCreateDirectory( u );
                    }

                    // Only an accepted bind dialog writes the provider type, database and root,
                    // and saves any credentials it collected.
                    if( sourceControlBinder.RunBindDialog( this, u, null, new UrlList(), true, false ) )
                    {
                        this.sync_attribute_ProviderType.Text = sourceControlBinder.ProviderType;
                        RunOperation( this.sync_attribute_ProviderType, sourceControlBinder.ProviderType );
                        this.sync_attribute_Database.Text = sourceControlBinder.Database;
                        RunOperation( this.sync_attribute_Database, sourceControlBinder.Database );
                        this.sync_attribute_DatabaseRoot.Text = sourceControlBinder.DatabaseRoot;
                        RunOperation( this.sync_attribute_DatabaseRoot, sourceControlBinder.DatabaseRoot );

                        SaveCredentials( sourceControlBinder.Database, sourceControlBinder.User, sourceControlBinder.Password );
                    }
                }
            }
            else if( c == this.sync_attribute_PushToRemote )
            {
                // Sets the same enabling rule as OnUpdateUI right away, without waiting for the
                // next refresh.
                this.sync_attribute_RemoteRepository.Enabled = this.sync_attribute_PushToRemote.Checked;
                this.mRemoteButton.Enabled = this.sync_attribute_PushToRemote.Checked;
            }
            else if( c == this.mRemoteButton )
            {
                using( ISourceControlProvider sourceControl = Application.Shared.TryLoadSourceControlProvider( string.Empty,
                        new Url( this.sync_attribute_Database.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                        new Url( this.sync_attribute_DatabaseRoot.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                        new Url( this.sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                        this.sync_attribute_ProviderType.Text, this ) )
                {
                    // The remote-repository dialog runs only for a loaded Git provider. After it
                    // is accepted, the remote list is rebuilt so new or renamed remotes appear.
                    if( ( sourceControl != null ) && sourceControl.IsGit )
                    {
                        if( ( sourceControl as IDistributedProvider ).RunRemoteRepositoryDialog() )
                        {
                            this.UpdateRemotesCombo();
                        }
                    }
                }
            }
            else if ( c == this.mActivateButton )
            {
                // Activate and Deactivate refresh the UI and license text only when the provider
                // reports success.
                if ( ( provider != null ) && provider.Activate( this.UA ) )
                {
                    this.UpdateUI();
                    this.DisplayLicenseInformation();
                }
                return true;
            }
            else if ( c == this.mDeactivateButton )
            {
                if ( ( provider != null ) && provider.Deactivate( this.UA ) )
                {
                    this.UpdateUI();
                    this.DisplayLicenseInformation();
                }
                return true;
            }
            else if( c == this.mGenerateDestinationId )
            {
                this.GenerateDestinationId();
                return true;
            }
            // Clicks not handled above, plus the fall-through cases, go to the base dialog.
            return base.OnControlClicked( c );
        }

        /// <summary>
        /// Puts a one-entry, JSON-shaped string on the clipboard, keyed by "host/directory", with
        /// every quote escaped as \". For host "h", directory "d", user "u" and password "p" the
        /// text is {\"h/d\":{\"username\":\"u\",\"password\":\"p\"}}.
        /// </summary>
        private void CopyCredentials()
        {
            string type = this.DestinationType;
            string host = this.GetHost( type, this.IsSandbox );
            this.GetCredentials( host, out string user, out string pass );
            string url = host + "/" + this.Directory;
            // The default body uses the credentials stored under the type's host; the branches
            // below replace it for source control or token-based types.
            string escapedJson = "{\\\"username\\\":\\\"" + user + "\\\",\\\"password\\\":\\\"" + pass + "\\\"}";

            if ( type == "scm" )
            {
                // Source control credentials are read again under the database, which is the key
                // GetHost uses for "scm", and the entry key becomes "database/directory".
                this.GetCredentials( this.Database, out user, out pass );

                var userUrl = new Url( user, UrlParseOptions.Default, UriKind.RelativeOrAbsolute );
                var passUrl = new Url( pass, UrlParseOptions.Default, UriKind.RelativeOrAbsolute );

                url = this.Database + "/" + this.Directory;
                // If both stored values are paths to existing files, they are the key pair saved
                // by certificate login, so they go out as "cert" and "pubcert" with backslashes
                // doubled.
                if ( this.ProviderType == "Git" && userUrl.DoesFileExist() && passUrl.DoesFileExist() )
                {
                    escapedJson = "{\\\"cert\\\":\\\"" + user.Replace( "\\", "\\\\" ) + "\\\",\\\"pubcert\\\":\\\"" + pass.Replace( "\\", "\\\\" ) + "\\\"}";
                }
                else
                {
                    escapedJson = "{\\\"username\\\":\\\"" + user + "\\\",\\\"password\\\":\\\"" + pass + "\\\"}";
                }
            }
            else if( ( user == pass ) || new string[] { "salesforce", "zendesk", "servicenow", "syndicate" }.Contains( type ) )
            {
                // When user and password are equal, or the type is one of the four plug-in keys,
                // only the password is written, as "token".
                escapedJson = "{\\\"token\\\":\\\"" + pass + "\\\"}";
            }

            // Backslashes in the entry key are doubled, so a key such as "C:\out" becomes
            // "C:\\out".
            url = url.Replace( @"\", @"\\" );

            Clipboard.SetText( "{\\\"" + url + "\\\":" + escapedJson + "}" );
        }

        /// <summary>
        /// Returns the loaded provider whose DestinationType equals the key, or null for built-in
        /// types and for plug-ins that did not load.
        /// </summary>
        private IDestinationProvider GetDestinationProvider( string type )
        {
            return this.mDestinationProviders.FirstOrDefault( x => x.DestinationType == type );
        }

        /// <summary>
        /// Looks up the provider for the currently selected type key.
        /// </summary>
        private IDestinationProvider GetSelectedDestinationProvider()
        {
            string providerType = GetControlString( sync_attribute_Type );
            return GetDestinationProvider( providerType );
        }
        #endregion

        #region Dialog Overrides part II
        protected override void OnAcceptInput( EventArgs e )
        {
            base.OnAcceptInput( e );
        }

        /// <summary>
        /// Cancels acceptance at the first invalid field, so the user sees one message at a time.
        /// Remote types check the host, SFTP port and files, and the source-control binding;
        /// file-system destinations check the directory against the project folder.
        /// </summary>
        protected override void OnValidateInput( CancelEventArgs e )
        {
            string type = (string)GetControl( sync_attribute_Type );
            if( type != "file" )
            {
                string host = GetControlString( sync_attribute_Host );
                // The host must be a bare server name: any "/" or "\" rejects it, so "server/path"
                // fails and "server" passes.
                if( host.IndexOfAny( "/\\".ToCharArray() ) >= 0 )
                {
                    UA.Format( Strings.Get( 4, "The host name should only contain the name of the server you are publishing to." ) );
                    UA.ReportException();
                    sync_attribute_Host.Select();
                    e.Cancel = true;
                    return;
                }

                if( type == "sftp" )
                {
                    if( !ValidateNumber( sync_attribute_Port, Strings.Get( 53, "Port" ), false ) )
                    {
                        e.Cancel = true;
                        return;
                    }

                    // With a validation mode selected, the host-file path must point to an
                    // existing file. The error text names either the hosts file or the public key
                    // file.
                    if( mSftpValidation != SftpServerValidation.None )
                    {
                        string fileType = ( mSftpValidation == SftpServerValidation.HostsFile
                                                    ? Strings.Get( 54, "Hosts File" )
                                                    : Strings.Get( 40, "Public Key File" ) );
                        if( !ValidateExistingFile( sync_attribute_SftpHostFile, false, fileType ) )
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Key-file authentication requires the key file to exist; password
                    // authentication skips this check.
                    if( mSftpAuthentication == SftpAuthentication.PrivateKeyFile
                            && !ValidateExistingFile( sync_attribute_SftpPrivateKeyFile, false, Strings.Get( 55, "Key File" ) ) )
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if( type == "ftps" )
                {
                    // nothing to validate at this time
                }
                else if( type == "scm" )
                {
                    // A source-control destination cannot be accepted until a provider type has
                    // been bound by Detect or New.
                    if( !ValidateNonEmpty( sync_attribute_ProviderType, Strings.Get( 66, "Binding" ) ) )
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                // The output directory is checked against the folder of the project being edited;
                // the call on the caller editor assumes this page is hosted by that editor type.
                string outputPath = (string)GetControl( sync_attribute_Directory );
                string projectPath = ( ( FindCallerEditor() as CatapultDestinationEditor ).Project.SourceUrl ).ToFolder().ToFileSystemPath();
                if( !FileSystemFileTransporter.CheckValidDirectory( outputPath, projectPath ) )
                {
                    sync_attribute_Directory.Select();
                    e.Cancel = true;
                    return;
                }
            }
            base.OnValidateInput( e );
        }
        #endregion

        #region Source control bind area

        /// <summary>
        /// Keeps the Git-only controls, the read-only binding fields and the default comment in
        /// step with the bound provider type whenever its text changes.
        /// </summary>
        private void sync_attribute_ProviderType_TextChanged( object sender, EventArgs e )
        {
            var isGit = this.mRemoteButton.Visible = this.mRemoteLabel.Visible = sync_attribute_ProviderType.Text == "Git";
            this.sync_attribute_RemoteRepository.Visible = this.sync_attribute_PushToRemote.Visible = isGit;

            // The binding fields are read-only after every change, and the remote controls follow
            // the Push to Remote checkbox.
            this.sync_attribute_ProviderType.Enabled = this.sync_attribute_Database.Enabled = this.sync_attribute_DatabaseRoot.Enabled = false;
            this.sync_attribute_RemoteRepository.Enabled = this.mRemoteButton.Enabled = this.sync_attribute_PushToRemote.Checked;

            // A comment still holding the generic source-control text is personalized, so a type
            // of "Git" gives "Publish to Git.". Clearing the type turns a comment starting with
            // "Publish to" back into the generic text.
            if( this.sync_attribute_Comment.Text.Equals( Strings.Get( 78, "Publish to source control." ) ) )
            {
                this.sync_attribute_Comment.Text = string.Format( Strings.Get( 79, "Publish to {0}." ), this.sync_attribute_ProviderType.Text );
            }
            else if( this.sync_attribute_Comment.Text.StartsWith( Strings.Get( 80, "Publish to" ) ) && string.IsNullOrEmpty( sync_attribute_ProviderType.Text ) )
            {
                this.sync_attribute_Comment.Text = Strings.Get( 78, "Publish to source control." );
            }

            // For Git, the remote list is rebuilt only while no database is bound yet.
            if( sync_attribute_ProviderType.Text == "Git" && string.IsNullOrEmpty( this.sync_attribute_Database.Text ) )
            {
                this.UpdateRemotesCombo();
            }
        }

        private void sync_attribute_PushToRemote_CheckedChanged( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Reloads the Git provider for the current binding and refills the remote list with its
        /// remote names. Nothing is changed when no provider loads or it is not Git.
        /// </summary>
        private void UpdateRemotesCombo()
        {
            using( var provider = Application.Shared.TryLoadSourceControlProvider( string.Empty,
                    new Url( this.sync_attribute_Database.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                    new Url( this.sync_attribute_DatabaseRoot.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                    new Url( this.sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute ),
                    this.sync_attribute_ProviderType.Text, this ) )
            {
                if( ( provider != null ) && provider.IsGit )
                {
                    // The previous selection is kept so it can be restored after the list is
                    // rebuilt.
                    var oldSelected = sync_attribute_RemoteRepository.SelectedItem;

                    this.ClearList( sync_attribute_RemoteRepository );

                    foreach( var kvp in (provider as IDistributedProvider ).Remotes )
                    {
                        AddList( this.sync_attribute_RemoteRepository, kvp.Key);
                    }

                    // The old item is selected again only if a remote with the same label is still
                    // listed; otherwise the list is left with no selection.
                    var item = oldSelected as DialogItem;
                    if( oldSelected != null && this.FindItem( sync_attribute_RemoteRepository, item.Label ) != null)
                    {
                        sync_attribute_RemoteRepository.SelectedItem = oldSelected;
                    }
                }
            }
        }
        #endregion

        #region Credential Storage Management

        /// <summary>
        /// Returns the registry key of the destination being edited, or null when the page is not
        /// hosted by that editor type or the destination cannot be loaded. Every caller wraps the
        /// result in using.
        /// </summary>
        private Registry OpenPasswordRegistryRoot()
        {
            var editor = FindCallerEditor() as CatapultDestinationEditor;
            if( editor != null )
            {
                return editor.Project.TryLoadDestination( editor.CurrentUrl )?.GetDestinationRegistry();
            }
            return null;
        }

        /// <summary>
        /// Looks up stored credentials under the given key and the page's credential folder. The
        /// out values are whatever LookupCredential returns when nothing is stored.
        /// </summary>
        public void GetCredentials( string url, out string user, out string pass )
        {
            using( Registry passwordRootRegKey = OpenPasswordRegistryRoot() )
            {
                var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                safe.Load();
                safe.LookupCredential( url, this.CredentialDirectory, out user, out pass );
            }
        }

        /// <summary>
        /// Stores the pair only when both user and password are non-empty. It then empties the
        /// cache fields and rechecks, so the status label reflects the safe even when nothing was
        /// saved.
        /// </summary>
        public void SaveCredentials( string url, string user, string pass )
        {
            if( !String.IsNullOrEmpty( user ) && ( !String.IsNullOrEmpty( pass ) ) )
            {
                using( Registry passwordRootRegKey = OpenPasswordRegistryRoot() )
                {
                    var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                    safe.Load();
                    safe.AddCredential( url, this.CredentialDirectory, user, pass );
                    safe.Save();
                }
            }
            mCachedFolder = mCachedHost = string.Empty;
            SetCredentialsInformationText();
        }

        /// <summary>
        /// Removes the stored credential for the current host and credential folder. The safe is
        /// saved only if an entry existed.
        /// </summary>
        public void ClearCredentials()
        {
            string host = GetHost( DestinationType, IsSandbox );

            string storedUser = string.Empty;
            string storedPass = string.Empty;
            
            using( Registry passwordRootRegKey = OpenPasswordRegistryRoot() )
            {
                var safe = new PasswordSafe( Publisher.SafeRegistryFolder, passwordRootRegKey );
                safe.Load();

                if( safe.LookupCredential( host, this.CredentialDirectory, out storedUser, out storedPass ) )
                {
                    safe.RemoveCredential( host, this.CredentialDirectory );
                    safe.Save();
                }
            }
            // Emptying the label defeats the cache check, so the following call always reloads the
            // safe and shows "Please set credentials".
            this.mCredentialsInformation.Text = string.Empty;
            SetCredentialsInformationText();
        }
        #endregion

        /// <summary>
        /// Reacts to every edit of the directory text. A changed folder invalidates a
        /// source-control binding, and a folder inside a bound project triggers detection.
        /// </summary>
        private void sync_attribute_Directory_TextChanged( object sender, EventArgs e )
        {
            bool isScm = ( this.GetControlString( sync_attribute_Type ) == "scm" );
            bool isBound = !( ( String.IsNullOrEmpty( sync_attribute_Database.Text ) || String.IsNullOrEmpty( sync_attribute_DatabaseRoot.Text ) || String.IsNullOrEmpty( sync_attribute_ProviderType.Text ) ) );

            // After loading, changing the folder of a bound source-control destination drops the
            // binding, since it was made for the old folder.
            if( isScm && isBound && !mLoading )
            {
                ClearSCMSettings();
                isBound = false;
            }

            var sourceControl = Application.Shared.PrimaryEditor.SourceControlProvider;

            Url u = new Url( sync_attribute_Directory.Text, UrlParseOptions.Default, UriKind.RelativeOrAbsolute );

            // If the primary editor has source control, the new folder lies under its project root
            // and nothing is bound, Detect is clicked automatically.
            if( sourceControl != null && Application.Shared.PrimaryEditor.ProjectRootUrl.IsPrefixOf( u ) && !isBound )
            {
                // BeginInvoke queues the click until the current text-change event has finished,
                // so detection reads the final directory text.
                BeginInvoke( new Action( () => { this.mDetectButton.PerformClick(); } ) );
            }
        }

        /// <summary>
        /// Writes a one-line license status for the selected provider. With no provider it returns
        /// without changing the text; with no license controller it writes an empty line.
        /// </summary>
        private void DisplayLicenseInformation()
        {
            IDestinationProvider provider = this.GetSelectedDestinationProvider();
            IPluginLicenseController pluginLicense = provider?.PluginLicenseController;
            if( provider == null )
            {
                return;
            }

            string displayName = provider.Name; 
            string displayText = string.Empty;
            if ( pluginLicense != null )
            {
                // A trial that was never started and has no stored activation gives the
                // not-started message, without calling CheckLicense.
                if ( ( !pluginLicense.WasTrialInitialized ) && ( !pluginLicense.HasStoredActivation ) )
                {
                    displayText = string.Format( Strings.Get( 85, "{0} trial period has not started" ), displayName );
                }
                else
                {
                    // CheckLicense runs before InTrial, TrialDaysLeft and the other flags are
                    // read.
                    pluginLicense.CheckLicense();
                    if ( pluginLicense.InTrial )
                    {
                        // During a trial, 0 or fewer days shows as expired, 1 as one day, and any
                        // other count as "expires in N days", for example 5 gives "expires in 5
                        // days".
                        if ( pluginLicense.TrialDaysLeft <= 0 )
                        {
                            displayText = string.Format( Strings.Get( 86, "{0} trial period has expired" ), displayName );
                        }
                        else if ( pluginLicense.TrialDaysLeft == 1 )
                        {
                            displayText = string.Format( Strings.Get( 87, "{0} trial period expires in one day" ), displayName );
                        }
                        else
                        {
                            var daysLeft = pluginLicense.TrialDaysLeft;
                            displayText = string.Format( Strings.Get( 88, "{0} trial period expires in {1} days" ), displayName, daysLeft );
                        }
                    }
                    else if ( ( !pluginLicense.InTrial ) && ( !pluginLicense.IsActivated ) )
                    {
                        // Not in trial and not activated: no key with no days left counts as an
                        // expired trial, a subscription or evaluation key as expired, and any
                        // other case shows the remaining trial days.
                        if ( ( string.IsNullOrEmpty( pluginLicense.LicenseKeyValue ) ) && ( pluginLicense.TrialDaysLeft <= 0 ) )
                        {
                            displayText = string.Format( Strings.Get( 89, "{0} trial period has expired" ), displayName );
                        }
                        else if ( pluginLicense.IsSubscriptionKey() )
                        {
                            displayText = string.Format( Strings.Get( 90, "{0} subscription key has expired" ), displayName );
                        }
                        else if ( pluginLicense.IsEvaluationKey() )
                        {
                            displayText = string.Format( Strings.Get( 91, "{0} evaluation period has expired" ), displayName );
                        }
                        else
                        {
                            var daysLeft = pluginLicense.TrialDaysLeft;
                            displayText = string.Format( Strings.Get( 92, "{0} trial period expires in {1} days" ), displayName, daysLeft );
                        }
                    }
                    else
                    {
                        // Activated: subscription and evaluation keys show their expiration as a
                        // short date; any other key just reads "activated".
                        if ( pluginLicense.IsSubscriptionKey() )
                        {
                            var expiration = pluginLicense.ProductExpiration;
                            displayText = string.Format( Strings.Get( 93, "{0} subscription active; expires on {1}" ), displayName, expiration.ToShortDateString() );
                        }
                        else if ( pluginLicense.IsEvaluationKey() )
                        {
                            var expiration = pluginLicense.ProductExpiration;
                            displayText = string.Format( Strings.Get( 94, "{0} evaluation period active; expires on {1}" ), displayName, expiration.ToShortDateString() );
                        }
                        else
                        {
                            displayText = string.Format( Strings.Get( 95, "{0} activated" ), displayName );
                        }
                    }
                }
            }

            this.mLicenseInformation.Text = displayText;
        }

        /// <summary>
        /// Writes a new random GUID and pushes it through RunOperation. SetDisplay calls it only
        /// when the field is empty; the Generate GUID button replaces an existing ID.
        /// </summary>
        private void GenerateDestinationId()
        {
            this.sync_attribute_DestinationId.Text = Guid.NewGuid().ToString();
            this.RunOperation( this.sync_attribute_DestinationId );
        }

        #region Designer

        /// <summary>
        /// Stays null here, since InitializeComponent never creates it; Dispose checks for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose; the base class then
        /// disposes the controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the control tree. The main table's rows, in order, are: type label, type panel,
        /// search URL, unsupported message, server, destination, SFTP, FTPS, source control,
        /// credentials, proxy, destination ID, view and upload. LoadDestinationOptions and
        /// SetDisplay depend on this row order, including the credentials group at row 9 and the
        /// unsupported message at row 3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BasicDialogPage ) );
            this.mLabel = new System.Windows.Forms.Label();
            this.sync_attribute_Host = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sync_attribute_Directory = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mDestinationTypeLabel = new System.Windows.Forms.Label();
            this.mBrowse = new System.Windows.Forms.Button();
            this.sync_attribute_Type = new System.Windows.Forms.ComboBox();
            this.sync_attribute_Port = new System.Windows.Forms.TextBox();
            this.mSftpSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.sync_attribute_SftpServerValidation = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sync_attribute_SftpHostFile = new System.Windows.Forms.ComboBox();
            this.mOpenHostsFile = new System.Windows.Forms.Button();
            this.sync_attribute_SftpPrivateKeyFile = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.sync_attribute_SftpAuthentication = new System.Windows.Forms.ComboBox();
            this.sync_attribute_SftpPrivateKeyPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.mOpenPrivateKeyFile = new System.Windows.Forms.Button();
            this.mServerGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_ConnectionMode = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.mDestinationGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.mSCMWarningLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_Comment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mFTPSSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_FtpsPrivateKeyPassword = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.sync_attribute_FtpsPrivateKeyFile = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mFtpsOpenPrivateKeyFile = new System.Windows.Forms.Button();
            this.sync_attribute_FtpsServerValidation = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.sync_attribute_FtpsServerCommonName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mFtpsOpenCertificateFile = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.sync_attribute_FtpsCertificateFile = new System.Windows.Forms.ComboBox();
            this.mFtpsViewCertificates = new System.Windows.Forms.Button();
            this.mSourceControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_DatabaseRoot = new System.Windows.Forms.TextBox();
            this.mRemoteButton = new System.Windows.Forms.Button();
            this.mSourceControlDatabaseRootLabel = new System.Windows.Forms.Label();
            this.sync_attribute_RemoteRepository = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.mDetectButton = new System.Windows.Forms.Button();
            this.mBindButton = new System.Windows.Forms.Button();
            this.mSourceControlTypeLabel = new System.Windows.Forms.Label();
            this.mRemoteLabel = new System.Windows.Forms.Label();
            this.sync_attribute_PushToRemote = new System.Windows.Forms.CheckBox();
            this.mSourceControlDatabaseLabel = new System.Windows.Forms.Label();
            this.sync_attribute_Database = new System.Windows.Forms.TextBox();
            this.sync_attribute_ProviderType = new System.Windows.Forms.TextBox();
            this.mDisplayProviderType = new System.Windows.Forms.TextBox();
            this.mCredentialsGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.mCredentialsInformation = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.mLogin = new System.Windows.Forms.Button();
            this.sync_attribute_AnonymousLogin = new System.Windows.Forms.CheckBox();
            this.sync_attribute_SandboxLogin = new System.Windows.Forms.CheckBox();
            this.mLogout = new System.Windows.Forms.Button();
            this.mSalesforceProxyGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.sync_attribute_ProxyHost = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.sync_attribute_ProxyPort = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.sync_attribute_ProxyUsername = new System.Windows.Forms.TextBox();
            this.sync_attribute_ProxyPassword = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.sync_attribute_NTLMDomain = new System.Windows.Forms.TextBox();
            this.mMainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mDestinationTypePanel = new System.Windows.Forms.TableLayoutPanel();
            this.mActivationPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mActivateButton = new System.Windows.Forms.Button();
            this.mDeactivateButton = new System.Windows.Forms.Button();
            this.mLicenseInformation = new System.Windows.Forms.Label();
            this.mSearchDestinationGroup = new System.Windows.Forms.GroupBox();
            this.mSearchDestinationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_Url = new System.Windows.Forms.TextBox();
            this.mUnsupportedType = new System.Windows.Forms.Label();
            this.mDestinationIdGroup = new System.Windows.Forms.GroupBox();
            this.mGenerateDestinationId = new System.Windows.Forms.Button();
            this.sync_attribute_DestinationId = new System.Windows.Forms.TextBox();
            this.mViewGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.mOpen = new System.Windows.Forms.Button();
            this.sync_attribute_ViewUrl = new System.Windows.Forms.ComboBox();
            this.mUploadGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.sync_attribute_ChangedOnly = new System.Windows.Forms.CheckBox();
            this.sync_attribute_UploadLogFile = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sync_attribute_RemoveStale = new System.Windows.Forms.CheckBox();
            this.mCopyCredentials = new System.Windows.Forms.Button();
            this.sync_attribute_BasicLogin = new System.Windows.Forms.CheckBox();
            this.mSftpSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.mServerGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.mDestinationGroup.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.mFTPSSettings.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.mSourceControl.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.mCredentialsGroup.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.mSalesforceProxyGroup.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.mMainTableLayoutPanel.SuspendLayout();
            this.mDestinationTypePanel.SuspendLayout();
            this.mActivationPanel.SuspendLayout();
            this.mSearchDestinationGroup.SuspendLayout();
            this.mSearchDestinationTableLayoutPanel.SuspendLayout();
            this.mDestinationIdGroup.SuspendLayout();
            this.mViewGroup.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.mUploadGroup.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mLabel.AutoSize = true;
            this.mLabel.Location = new System.Drawing.Point( 3, 7 );
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size( 93, 20 );
            this.mLabel.TabIndex = 0;
            this.mLabel.Text = "Host Name:";
            // 
            // sync_attribute_Host
            // 
            this.sync_attribute_Host.FormattingEnabled = true;
            this.sync_attribute_Host.Location = new System.Drawing.Point( 3, 37 );
            this.sync_attribute_Host.Name = "sync_attribute_Host";
            this.sync_attribute_Host.Size = new System.Drawing.Size( 202, 28 );
            this.sync_attribute_Host.TabIndex = 3;
            this.sync_attribute_Host.Tag = "props:saveitems;validate=nonempty-path";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 3 );
            this.label2.Margin = new System.Windows.Forms.Padding( 3 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 76, 20 );
            this.label2.TabIndex = 0;
            this.label2.Text = "Directory:";
            // 
            // sync_attribute_Directory
            // 
            this.sync_attribute_Directory.FormattingEnabled = true;
            this.sync_attribute_Directory.Location = new System.Drawing.Point( 3, 29 );
            this.sync_attribute_Directory.Name = "sync_attribute_Directory";
            this.sync_attribute_Directory.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_Directory.TabIndex = 2;
            this.sync_attribute_Directory.Tag = "props:saveitems;validate=nonempty-path";
            this.sync_attribute_Directory.TextChanged += new System.EventHandler( this.sync_attribute_Directory_TextChanged );
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 211, 7 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 42, 20 );
            this.label5.TabIndex = 1;
            this.label5.Text = "Port:";
            // 
            // mDestinationTypeLabel
            // 
            this.mDestinationTypeLabel.AutoSize = true;
            this.mDestinationTypeLabel.Location = new System.Drawing.Point( 8, 3 );
            this.mDestinationTypeLabel.Margin = new System.Windows.Forms.Padding( 8, 3, 3, 3 );
            this.mDestinationTypeLabel.Name = "mDestinationTypeLabel";
            this.mDestinationTypeLabel.Size = new System.Drawing.Size( 47, 20 );
            this.mDestinationTypeLabel.TabIndex = 0;
            this.mDestinationTypeLabel.Text = "Type:";
            // 
            // mBrowse
            // 
            this.mBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mBrowse.Location = new System.Drawing.Point( 284, 33 );
            this.mBrowse.Name = "mBrowse";
            this.mBrowse.Size = new System.Drawing.Size( 42, 24 );
            this.mBrowse.TabIndex = 3;
            this.mBrowse.Text = "...";
            this.mBrowse.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_Type
            // 
            this.sync_attribute_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_Type.FormattingEnabled = true;
            this.sync_attribute_Type.Items.AddRange( new object[] {
            "File System",
            "FTP",
            "SFTP"} );
            this.sync_attribute_Type.Location = new System.Drawing.Point( 8, 3 );
            this.sync_attribute_Type.Margin = new System.Windows.Forms.Padding( 8, 3, 3, 3 );
            this.sync_attribute_Type.Name = "sync_attribute_Type";
            this.sync_attribute_Type.Size = new System.Drawing.Size( 308, 28 );
            this.sync_attribute_Type.TabIndex = 1;
            // 
            // sync_attribute_Port
            // 
            this.sync_attribute_Port.Location = new System.Drawing.Point( 211, 37 );
            this.sync_attribute_Port.Name = "sync_attribute_Port";
            this.sync_attribute_Port.Size = new System.Drawing.Size( 41, 26 );
            this.sync_attribute_Port.TabIndex = 4;
            // 
            // mSftpSettings
            // 
            this.mSftpSettings.AutoSize = true;
            this.mSftpSettings.Controls.Add( this.tableLayoutPanel2 );
            this.mSftpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSftpSettings.Location = new System.Drawing.Point( 3, 432 );
            this.mSftpSettings.Name = "mSftpSettings";
            this.mSftpSettings.Size = new System.Drawing.Size( 674, 265 );
            this.mSftpSettings.TabIndex = 3;
            this.mSftpSettings.TabStop = false;
            this.mSftpSettings.Text = "SFTP Settings";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel2.Controls.Add( this.label3, 0, 0 );
            this.tableLayoutPanel2.Controls.Add( this.label10, 0, 4 );
            this.tableLayoutPanel2.Controls.Add( this.sync_attribute_SftpServerValidation, 0, 1 );
            this.tableLayoutPanel2.Controls.Add( this.label4, 0, 2 );
            this.tableLayoutPanel2.Controls.Add( this.sync_attribute_SftpHostFile, 0, 3 );
            this.tableLayoutPanel2.Controls.Add( this.mOpenHostsFile, 1, 3 );
            this.tableLayoutPanel2.Controls.Add( this.sync_attribute_SftpPrivateKeyFile, 0, 7 );
            this.tableLayoutPanel2.Controls.Add( this.label9, 0, 6 );
            this.tableLayoutPanel2.Controls.Add( this.sync_attribute_SftpAuthentication, 0, 5 );
            this.tableLayoutPanel2.Controls.Add( this.sync_attribute_SftpPrivateKeyPassword, 2, 7 );
            this.tableLayoutPanel2.Controls.Add( this.label8, 2, 6 );
            this.tableLayoutPanel2.Controls.Add( this.mOpenPrivateKeyFile, 1, 7 );
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel2.Size = new System.Drawing.Size( 668, 240 );
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 3, 3 );
            this.label3.Margin = new System.Windows.Forms.Padding( 3 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 133, 20 );
            this.label3.TabIndex = 0;
            this.label3.Text = "Server Validation:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 3, 123 );
            this.label10.Margin = new System.Windows.Forms.Padding( 3 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 116, 20 );
            this.label10.TabIndex = 5;
            this.label10.Text = "Authentication:";
            // 
            // sync_attribute_SftpServerValidation
            // 
            this.sync_attribute_SftpServerValidation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_SftpServerValidation.FormattingEnabled = true;
            this.sync_attribute_SftpServerValidation.Location = new System.Drawing.Point( 3, 29 );
            this.sync_attribute_SftpServerValidation.Name = "sync_attribute_SftpServerValidation";
            this.sync_attribute_SftpServerValidation.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_SftpServerValidation.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 3, 63 );
            this.label4.Margin = new System.Windows.Forms.Padding( 3 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 84, 20 );
            this.label4.TabIndex = 2;
            this.label4.Text = "File path:";
            // 
            // sync_attribute_SftpHostFile
            // 
            this.sync_attribute_SftpHostFile.FormattingEnabled = true;
            this.sync_attribute_SftpHostFile.Location = new System.Drawing.Point( 3, 89 );
            this.sync_attribute_SftpHostFile.Name = "sync_attribute_SftpHostFile";
            this.sync_attribute_SftpHostFile.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_SftpHostFile.TabIndex = 3;
            this.sync_attribute_SftpHostFile.Tag = "props:saveitems";
            // 
            // mOpenHostsFile
            // 
            this.mOpenHostsFile.Location = new System.Drawing.Point( 284, 89 );
            this.mOpenHostsFile.Name = "mOpenHostsFile";
            this.mOpenHostsFile.Size = new System.Drawing.Size( 36, 23 );
            this.mOpenHostsFile.TabIndex = 4;
            this.mOpenHostsFile.Text = "...";
            this.mOpenHostsFile.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_SftpPrivateKeyFile
            // 
            this.sync_attribute_SftpPrivateKeyFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_SftpPrivateKeyFile.FormattingEnabled = true;
            this.sync_attribute_SftpPrivateKeyFile.Location = new System.Drawing.Point( 3, 209 );
            this.sync_attribute_SftpPrivateKeyFile.Name = "sync_attribute_SftpPrivateKeyFile";
            this.sync_attribute_SftpPrivateKeyFile.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_SftpPrivateKeyFile.TabIndex = 9;
            this.sync_attribute_SftpPrivateKeyFile.Tag = "props:saveitems";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 3, 183 );
            this.label9.Margin = new System.Windows.Forms.Padding( 3 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 68, 20 );
            this.label9.TabIndex = 7;
            this.label9.Text = "Key File:";
            // 
            // sync_attribute_SftpAuthentication
            // 
            this.sync_attribute_SftpAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_SftpAuthentication.FormattingEnabled = true;
            this.sync_attribute_SftpAuthentication.Location = new System.Drawing.Point( 3, 149 );
            this.sync_attribute_SftpAuthentication.Name = "sync_attribute_SftpAuthentication";
            this.sync_attribute_SftpAuthentication.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_SftpAuthentication.TabIndex = 6;
            // 
            // sync_attribute_SftpPrivateKeyPassword
            // 
            this.sync_attribute_SftpPrivateKeyPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_SftpPrivateKeyPassword.Location = new System.Drawing.Point( 326, 210 );
            this.sync_attribute_SftpPrivateKeyPassword.Name = "sync_attribute_SftpPrivateKeyPassword";
            this.sync_attribute_SftpPrivateKeyPassword.PasswordChar = '*';
            this.sync_attribute_SftpPrivateKeyPassword.Size = new System.Drawing.Size( 120, 26 );
            this.sync_attribute_SftpPrivateKeyPassword.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 326, 183 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 112, 20 );
            this.label8.TabIndex = 8;
            this.label8.Text = "Key Password:";
            // 
            // mOpenPrivateKeyFile
            // 
            this.mOpenPrivateKeyFile.Location = new System.Drawing.Point( 284, 209 );
            this.mOpenPrivateKeyFile.Name = "mOpenPrivateKeyFile";
            this.mOpenPrivateKeyFile.Size = new System.Drawing.Size( 36, 23 );
            this.mOpenPrivateKeyFile.TabIndex = 10;
            this.mOpenPrivateKeyFile.Text = "...";
            this.mOpenPrivateKeyFile.UseVisualStyleBackColor = true;
            // 
            // mServerGroup
            // 
            this.mServerGroup.AutoSize = true;
            this.mServerGroup.Controls.Add( this.tableLayoutPanel1 );
            this.mServerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mServerGroup.Location = new System.Drawing.Point( 3, 186 );
            this.mServerGroup.Name = "mServerGroup";
            this.mServerGroup.Size = new System.Drawing.Size( 674, 93 );
            this.mServerGroup.TabIndex = 2;
            this.mServerGroup.TabStop = false;
            this.mServerGroup.Text = "Server";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.sync_attribute_ConnectionMode, 2, 1 );
            this.tableLayoutPanel1.Controls.Add( this.mLabel, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.label16, 2, 0 );
            this.tableLayoutPanel1.Controls.Add( this.sync_attribute_Host, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.sync_attribute_Port, 1, 1 );
            this.tableLayoutPanel1.Controls.Add( this.label5, 1, 0 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 668, 68 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // sync_attribute_ConnectionMode
            // 
            this.sync_attribute_ConnectionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_ConnectionMode.FormattingEnabled = true;
            this.sync_attribute_ConnectionMode.Location = new System.Drawing.Point( 259, 37 );
            this.sync_attribute_ConnectionMode.Name = "sync_attribute_ConnectionMode";
            this.sync_attribute_ConnectionMode.Size = new System.Drawing.Size( 202, 28 );
            this.sync_attribute_ConnectionMode.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point( 259, 7 );
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size( 138, 20 );
            this.label16.TabIndex = 2;
            this.label16.Text = "Connection Mode:";
            // 
            // mDestinationGroup
            // 
            this.mDestinationGroup.AutoSize = true;
            this.mDestinationGroup.Controls.Add( this.tableLayoutPanel10 );
            this.mDestinationGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDestinationGroup.Location = new System.Drawing.Point( 3, 285 );
            this.mDestinationGroup.Name = "mDestinationGroup";
            this.mDestinationGroup.Size = new System.Drawing.Size( 674, 141 );
            this.mDestinationGroup.TabIndex = 6;
            this.mDestinationGroup.TabStop = false;
            this.mDestinationGroup.Text = "Destination";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel10.Controls.Add( this.mSCMWarningLabel, 0, 1 );
            this.tableLayoutPanel10.Controls.Add( this.tableLayoutPanel4, 0, 0 );
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 8;
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel10.Size = new System.Drawing.Size( 668, 116 );
            this.tableLayoutPanel10.TabIndex = 6;
            // 
            // mSCMWarningLabel
            // 
            this.mSCMWarningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSCMWarningLabel.Location = new System.Drawing.Point( 3, 74 );
            this.mSCMWarningLabel.Margin = new System.Windows.Forms.Padding( 3 );
            this.mSCMWarningLabel.MaximumSize = new System.Drawing.Size( 617, 617 );
            this.mSCMWarningLabel.Name = "mSCMWarningLabel";
            this.mSCMWarningLabel.Size = new System.Drawing.Size( 617, 39 );
            this.mSCMWarningLabel.TabIndex = 0;
            this.mSCMWarningLabel.Tag = "NoStretch";
            this.mSCMWarningLabel.Text = resources.GetString( "mSCMWarningLabel.Text" );
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel4.Controls.Add( this.label2, 0, 0 );
            this.tableLayoutPanel4.Controls.Add( this.sync_attribute_Directory, 0, 1 );
            this.tableLayoutPanel4.Controls.Add( this.mBrowse, 1, 1 );
            this.tableLayoutPanel4.Controls.Add( this.sync_attribute_Comment, 2, 1 );
            this.tableLayoutPanel4.Controls.Add( this.label1, 2, 0 );
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point( 3, 3 );
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tableLayoutPanel4.Size = new System.Drawing.Size( 662, 65 );
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // sync_attribute_Comment
            // 
            this.sync_attribute_Comment.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.sync_attribute_Comment.Location = new System.Drawing.Point( 332, 29 );
            this.sync_attribute_Comment.Multiline = true;
            this.sync_attribute_Comment.Name = "sync_attribute_Comment";
            this.sync_attribute_Comment.Size = new System.Drawing.Size( 147, 33 );
            this.sync_attribute_Comment.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 332, 3 );
            this.label1.Margin = new System.Windows.Forms.Padding( 3 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 82, 20 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Comment:";
            // 
            // mFTPSSettings
            // 
            this.mFTPSSettings.AutoSize = true;
            this.mFTPSSettings.Controls.Add( this.tableLayoutPanel3 );
            this.mFTPSSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFTPSSettings.Location = new System.Drawing.Point( 3, 703 );
            this.mFTPSSettings.Name = "mFTPSSettings";
            this.mFTPSSettings.Size = new System.Drawing.Size( 674, 266 );
            this.mFTPSSettings.TabIndex = 4;
            this.mFTPSSettings.TabStop = false;
            this.mFTPSSettings.Text = "Server Settings";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Controls.Add( this.sync_attribute_FtpsPrivateKeyPassword, 2, 7 );
            this.tableLayoutPanel3.Controls.Add( this.label15, 2, 6 );
            this.tableLayoutPanel3.Controls.Add( this.sync_attribute_FtpsPrivateKeyFile, 0, 7 );
            this.tableLayoutPanel3.Controls.Add( this.label11, 0, 0 );
            this.tableLayoutPanel3.Controls.Add( this.mFtpsOpenPrivateKeyFile, 1, 7 );
            this.tableLayoutPanel3.Controls.Add( this.sync_attribute_FtpsServerValidation, 0, 1 );
            this.tableLayoutPanel3.Controls.Add( this.label14, 0, 2 );
            this.tableLayoutPanel3.Controls.Add( this.sync_attribute_FtpsServerCommonName, 0, 3 );
            this.tableLayoutPanel3.Controls.Add( this.label13, 0, 6 );
            this.tableLayoutPanel3.Controls.Add( this.mFtpsOpenCertificateFile, 1, 5 );
            this.tableLayoutPanel3.Controls.Add( this.label12, 0, 4 );
            this.tableLayoutPanel3.Controls.Add( this.sync_attribute_FtpsCertificateFile, 0, 5 );
            this.tableLayoutPanel3.Controls.Add( this.mFtpsViewCertificates, 2, 3 );
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Size = new System.Drawing.Size( 668, 241 );
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // sync_attribute_FtpsPrivateKeyPassword
            // 
            this.sync_attribute_FtpsPrivateKeyPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_FtpsPrivateKeyPassword.Location = new System.Drawing.Point( 319, 211 );
            this.sync_attribute_FtpsPrivateKeyPassword.Name = "sync_attribute_FtpsPrivateKeyPassword";
            this.sync_attribute_FtpsPrivateKeyPassword.PasswordChar = '*';
            this.sync_attribute_FtpsPrivateKeyPassword.Size = new System.Drawing.Size( 166, 26 );
            this.sync_attribute_FtpsPrivateKeyPassword.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point( 319, 184 );
            this.label15.Margin = new System.Windows.Forms.Padding( 3 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 112, 20 );
            this.label15.TabIndex = 9;
            this.label15.Text = "Key Password:";
            // 
            // sync_attribute_FtpsPrivateKeyFile
            // 
            this.sync_attribute_FtpsPrivateKeyFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_FtpsPrivateKeyFile.FormattingEnabled = true;
            this.sync_attribute_FtpsPrivateKeyFile.Location = new System.Drawing.Point( 3, 210 );
            this.sync_attribute_FtpsPrivateKeyFile.Name = "sync_attribute_FtpsPrivateKeyFile";
            this.sync_attribute_FtpsPrivateKeyFile.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_FtpsPrivateKeyFile.TabIndex = 10;
            this.sync_attribute_FtpsPrivateKeyFile.Tag = "props:saveitems";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 3, 3 );
            this.label11.Margin = new System.Windows.Forms.Padding( 3 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 129, 20 );
            this.label11.TabIndex = 0;
            this.label11.Text = "Server Validation";
            // 
            // mFtpsOpenPrivateKeyFile
            // 
            this.mFtpsOpenPrivateKeyFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mFtpsOpenPrivateKeyFile.Location = new System.Drawing.Point( 284, 211 );
            this.mFtpsOpenPrivateKeyFile.Name = "mFtpsOpenPrivateKeyFile";
            this.mFtpsOpenPrivateKeyFile.Size = new System.Drawing.Size( 29, 25 );
            this.mFtpsOpenPrivateKeyFile.TabIndex = 11;
            this.mFtpsOpenPrivateKeyFile.Text = "...";
            this.mFtpsOpenPrivateKeyFile.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_FtpsServerValidation
            // 
            this.sync_attribute_FtpsServerValidation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.sync_attribute_FtpsServerValidation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_FtpsServerValidation.FormattingEnabled = true;
            this.sync_attribute_FtpsServerValidation.Location = new System.Drawing.Point( 3, 29 );
            this.sync_attribute_FtpsServerValidation.Name = "sync_attribute_FtpsServerValidation";
            this.sync_attribute_FtpsServerValidation.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_FtpsServerValidation.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point( 3, 63 );
            this.label14.Margin = new System.Windows.Forms.Padding( 3 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 169, 20 );
            this.label14.TabIndex = 2;
            this.label14.Text = "Server Common Name";
            // 
            // sync_attribute_FtpsServerCommonName
            // 
            this.sync_attribute_FtpsServerCommonName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_FtpsServerCommonName.Location = new System.Drawing.Point( 3, 89 );
            this.sync_attribute_FtpsServerCommonName.Multiline = true;
            this.sync_attribute_FtpsServerCommonName.Name = "sync_attribute_FtpsServerCommonName";
            this.sync_attribute_FtpsServerCommonName.Size = new System.Drawing.Size( 275, 29 );
            this.sync_attribute_FtpsServerCommonName.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 3, 184 );
            this.label13.Margin = new System.Windows.Forms.Padding( 3 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 120, 20 );
            this.label13.TabIndex = 8;
            this.label13.Text = "Private Key File:";
            // 
            // mFtpsOpenCertificateFile
            // 
            this.mFtpsOpenCertificateFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mFtpsOpenCertificateFile.Location = new System.Drawing.Point( 284, 151 );
            this.mFtpsOpenCertificateFile.Name = "mFtpsOpenCertificateFile";
            this.mFtpsOpenCertificateFile.Size = new System.Drawing.Size( 29, 26 );
            this.mFtpsOpenCertificateFile.TabIndex = 7;
            this.mFtpsOpenCertificateFile.Text = "...";
            this.mFtpsOpenCertificateFile.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 3, 124 );
            this.label12.Margin = new System.Windows.Forms.Padding( 3 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 114, 20 );
            this.label12.TabIndex = 5;
            this.label12.Text = "Certificate File:";
            // 
            // sync_attribute_FtpsCertificateFile
            // 
            this.sync_attribute_FtpsCertificateFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_FtpsCertificateFile.FormattingEnabled = true;
            this.sync_attribute_FtpsCertificateFile.Location = new System.Drawing.Point( 3, 150 );
            this.sync_attribute_FtpsCertificateFile.Name = "sync_attribute_FtpsCertificateFile";
            this.sync_attribute_FtpsCertificateFile.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_FtpsCertificateFile.TabIndex = 6;
            this.sync_attribute_FtpsCertificateFile.Tag = "props:saveitems";
            // 
            // mFtpsViewCertificates
            // 
            this.mFtpsViewCertificates.AutoSize = true;
            this.mFtpsViewCertificates.Location = new System.Drawing.Point( 319, 86 );
            this.mFtpsViewCertificates.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 0 );
            this.mFtpsViewCertificates.Name = "mFtpsViewCertificates";
            this.mFtpsViewCertificates.Size = new System.Drawing.Size( 182, 35 );
            this.mFtpsViewCertificates.TabIndex = 4;
            this.mFtpsViewCertificates.Text = "View Certificates";
            this.mFtpsViewCertificates.UseVisualStyleBackColor = true;
            // 
            // mSourceControl
            // 
            this.mSourceControl.AutoSize = true;
            this.mSourceControl.Controls.Add( this.tableLayoutPanel6 );
            this.mSourceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSourceControl.Location = new System.Drawing.Point( 3, 975 );
            this.mSourceControl.Name = "mSourceControl";
            this.mSourceControl.Size = new System.Drawing.Size( 674, 233 );
            this.mSourceControl.TabIndex = 7;
            this.mSourceControl.TabStop = false;
            this.mSourceControl.Text = "Source Control";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel6.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel6.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel6.Controls.Add( this.sync_attribute_DatabaseRoot, 0, 6 );
            this.tableLayoutPanel6.Controls.Add( this.mRemoteButton, 2, 4 );
            this.tableLayoutPanel6.Controls.Add( this.mSourceControlDatabaseRootLabel, 0, 5 );
            this.tableLayoutPanel6.Controls.Add( this.sync_attribute_RemoteRepository, 1, 4 );
            this.tableLayoutPanel6.Controls.Add( this.tableLayoutPanel5, 0, 0 );
            this.tableLayoutPanel6.Controls.Add( this.mSourceControlTypeLabel, 0, 1 );
            this.tableLayoutPanel6.Controls.Add( this.mRemoteLabel, 1, 3 );
            this.tableLayoutPanel6.Controls.Add( this.sync_attribute_PushToRemote, 1, 2 );
            this.tableLayoutPanel6.Controls.Add( this.mSourceControlDatabaseLabel, 0, 3 );
            this.tableLayoutPanel6.Controls.Add( this.sync_attribute_Database, 0, 4 );
            this.tableLayoutPanel6.Controls.Add( this.sync_attribute_ProviderType, 1, 0 );
            this.tableLayoutPanel6.Controls.Add( this.mDisplayProviderType, 0, 2 );
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 7;
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel6.Size = new System.Drawing.Size( 668, 208 );
            this.tableLayoutPanel6.TabIndex = 22;
            // 
            // sync_attribute_DatabaseRoot
            // 
            this.sync_attribute_DatabaseRoot.Enabled = false;
            this.sync_attribute_DatabaseRoot.Location = new System.Drawing.Point( 3, 179 );
            this.sync_attribute_DatabaseRoot.Name = "sync_attribute_DatabaseRoot";
            this.sync_attribute_DatabaseRoot.Size = new System.Drawing.Size( 317, 26 );
            this.sync_attribute_DatabaseRoot.TabIndex = 9;
            // 
            // mRemoteButton
            // 
            this.mRemoteButton.Location = new System.Drawing.Point( 636, 119 );
            this.mRemoteButton.Name = "mRemoteButton";
            this.mRemoteButton.Size = new System.Drawing.Size( 27, 23 );
            this.mRemoteButton.TabIndex = 7;
            this.mRemoteButton.Text = "...";
            this.mRemoteButton.UseVisualStyleBackColor = true;
            // 
            // mSourceControlDatabaseRootLabel
            // 
            this.mSourceControlDatabaseRootLabel.AutoSize = true;
            this.mSourceControlDatabaseRootLabel.Location = new System.Drawing.Point( 3, 153 );
            this.mSourceControlDatabaseRootLabel.Margin = new System.Windows.Forms.Padding( 3 );
            this.mSourceControlDatabaseRootLabel.Name = "mSourceControlDatabaseRootLabel";
            this.mSourceControlDatabaseRootLabel.Size = new System.Drawing.Size( 122, 20 );
            this.mSourceControlDatabaseRootLabel.TabIndex = 8;
            this.mSourceControlDatabaseRootLabel.Text = "Database Root:";
            // 
            // sync_attribute_RemoteRepository
            // 
            this.sync_attribute_RemoteRepository.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sync_attribute_RemoteRepository.FormattingEnabled = true;
            this.sync_attribute_RemoteRepository.Location = new System.Drawing.Point( 335, 119 );
            this.sync_attribute_RemoteRepository.Name = "sync_attribute_RemoteRepository";
            this.sync_attribute_RemoteRepository.Size = new System.Drawing.Size( 295, 28 );
            this.sync_attribute_RemoteRepository.TabIndex = 6;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel5.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel5.Controls.Add( this.mDetectButton, 0, 0 );
            this.tableLayoutPanel5.Controls.Add( this.mBindButton, 1, 0 );
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel5.Size = new System.Drawing.Size( 332, 32 );
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // mDetectButton
            // 
            this.mDetectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDetectButton.Location = new System.Drawing.Point( 3, 3 );
            this.mDetectButton.Name = "mDetectButton";
            this.mDetectButton.Size = new System.Drawing.Size( 160, 26 );
            this.mDetectButton.TabIndex = 0;
            this.mDetectButton.Text = "Detect";
            this.mDetectButton.UseVisualStyleBackColor = true;
            // 
            // mBindButton
            // 
            this.mBindButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBindButton.Location = new System.Drawing.Point( 169, 3 );
            this.mBindButton.Name = "mBindButton";
            this.mBindButton.Size = new System.Drawing.Size( 160, 26 );
            this.mBindButton.TabIndex = 1;
            this.mBindButton.Text = "New...";
            this.mBindButton.UseVisualStyleBackColor = true;
            // 
            // mSourceControlTypeLabel
            // 
            this.mSourceControlTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mSourceControlTypeLabel.AutoSize = true;
            this.mSourceControlTypeLabel.Location = new System.Drawing.Point( 3, 35 );
            this.mSourceControlTypeLabel.Margin = new System.Windows.Forms.Padding( 3 );
            this.mSourceControlTypeLabel.Name = "mSourceControlTypeLabel";
            this.mSourceControlTypeLabel.Size = new System.Drawing.Size( 108, 20 );
            this.mSourceControlTypeLabel.TabIndex = 0;
            this.mSourceControlTypeLabel.Text = "Provider Type:";
            // 
            // mRemoteLabel
            // 
            this.mRemoteLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mRemoteLabel.AutoSize = true;
            this.mRemoteLabel.Location = new System.Drawing.Point( 335, 93 );
            this.mRemoteLabel.Margin = new System.Windows.Forms.Padding( 3 );
            this.mRemoteLabel.Name = "mRemoteLabel";
            this.mRemoteLabel.Size = new System.Drawing.Size( 150, 20 );
            this.mRemoteLabel.TabIndex = 4;
            this.mRemoteLabel.Text = "Remote Repository:";
            // 
            // sync_attribute_PushToRemote
            // 
            this.sync_attribute_PushToRemote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_PushToRemote.AutoSize = true;
            this.sync_attribute_PushToRemote.Location = new System.Drawing.Point( 335, 62 );
            this.sync_attribute_PushToRemote.Name = "sync_attribute_PushToRemote";
            this.sync_attribute_PushToRemote.Size = new System.Drawing.Size( 150, 24 );
            this.sync_attribute_PushToRemote.TabIndex = 2;
            this.sync_attribute_PushToRemote.Text = "Push to Remote";
            this.sync_attribute_PushToRemote.UseVisualStyleBackColor = true;
            this.sync_attribute_PushToRemote.Visible = false;
            this.sync_attribute_PushToRemote.CheckedChanged += new System.EventHandler( this.sync_attribute_PushToRemote_CheckedChanged );
            // 
            // mSourceControlDatabaseLabel
            // 
            this.mSourceControlDatabaseLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mSourceControlDatabaseLabel.AutoSize = true;
            this.mSourceControlDatabaseLabel.Location = new System.Drawing.Point( 3, 93 );
            this.mSourceControlDatabaseLabel.Margin = new System.Windows.Forms.Padding( 3 );
            this.mSourceControlDatabaseLabel.Name = "mSourceControlDatabaseLabel";
            this.mSourceControlDatabaseLabel.Size = new System.Drawing.Size( 83, 20 );
            this.mSourceControlDatabaseLabel.TabIndex = 3;
            this.mSourceControlDatabaseLabel.Text = "Database:";
            // 
            // sync_attribute_Database
            // 
            this.sync_attribute_Database.Enabled = false;
            this.sync_attribute_Database.HideSelection = false;
            this.sync_attribute_Database.Location = new System.Drawing.Point( 3, 119 );
            this.sync_attribute_Database.Name = "sync_attribute_Database";
            this.sync_attribute_Database.Size = new System.Drawing.Size( 317, 26 );
            this.sync_attribute_Database.TabIndex = 5;
            // 
            // sync_attribute_ProviderType
            // 
            this.sync_attribute_ProviderType.Enabled = false;
            this.sync_attribute_ProviderType.Location = new System.Drawing.Point( 335, 3 );
            this.sync_attribute_ProviderType.Name = "sync_attribute_ProviderType";
            this.sync_attribute_ProviderType.Size = new System.Drawing.Size( 160, 26 );
            this.sync_attribute_ProviderType.TabIndex = 1;
            this.sync_attribute_ProviderType.Visible = false;
            this.sync_attribute_ProviderType.TextChanged += new System.EventHandler( this.sync_attribute_ProviderType_TextChanged );
            // 
            // mDisplayProviderType
            // 
            this.mDisplayProviderType.Enabled = false;
            this.mDisplayProviderType.Location = new System.Drawing.Point( 3, 61 );
            this.mDisplayProviderType.Name = "mDisplayProviderType";
            this.mDisplayProviderType.Size = new System.Drawing.Size( 317, 26 );
            this.mDisplayProviderType.TabIndex = 15;
            // 
            // mCredentialsGroup
            // 
            this.mCredentialsGroup.AutoSize = true;
            this.mCredentialsGroup.Controls.Add( this.tableLayoutPanel8 );
            this.mCredentialsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCredentialsGroup.Location = new System.Drawing.Point( 3, 1214 );
            this.mCredentialsGroup.Name = "mCredentialsGroup";
            this.mCredentialsGroup.Size = new System.Drawing.Size( 674, 81 );
            this.mCredentialsGroup.TabIndex = 8;
            this.mCredentialsGroup.TabStop = false;
            this.mCredentialsGroup.Text = "Credentials";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel8.Controls.Add( this.mCredentialsInformation, 0, 1 );
            this.tableLayoutPanel8.Controls.Add( this.tableLayoutPanel7, 0, 0 );
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel8.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel8.Size = new System.Drawing.Size( 668, 56 );
            this.tableLayoutPanel8.TabIndex = 22;
            // 
            // mCredentialsInformation
            // 
            this.mCredentialsInformation.AutoSize = true;
            this.mCredentialsInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCredentialsInformation.Location = new System.Drawing.Point( 3, 33 );
            this.mCredentialsInformation.Margin = new System.Windows.Forms.Padding( 3 );
            this.mCredentialsInformation.Name = "mCredentialsInformation";
            this.mCredentialsInformation.Size = new System.Drawing.Size( 662, 20 );
            this.mCredentialsInformation.TabIndex = 0;
            // 
            // sync_attribute_BasicLogin
            // 
            this.sync_attribute_BasicLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_BasicLogin.AutoSize = true;
            this.sync_attribute_BasicLogin.Location = new System.Drawing.Point( 652, 6 );
            this.sync_attribute_BasicLogin.Name = "sync_attribute_BasicLogin";
            this.sync_attribute_BasicLogin.Size = new System.Drawing.Size( 13, 17 );
            this.sync_attribute_BasicLogin.TabIndex = 5;
            this.sync_attribute_BasicLogin.Text = "Basic Login";
            this.sync_attribute_BasicLogin.UseVisualStyleBackColor = true;
            this.sync_attribute_BasicLogin.Visible = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.ColumnCount = 6;
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel7.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel7.Controls.Add( this.mLogin, 0, 0 );
            this.tableLayoutPanel7.Controls.Add( this.sync_attribute_AnonymousLogin, 1, 0 );
            this.tableLayoutPanel7.Controls.Add( this.sync_attribute_SandboxLogin, 2, 0 );
            this.tableLayoutPanel7.Controls.Add( this.mLogout, 3, 0 );
            this.tableLayoutPanel7.Controls.Add( this.mCopyCredentials, 4, 0 );
            this.tableLayoutPanel7.Controls.Add( this.sync_attribute_BasicLogin, 5, 0 );
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel7.Size = new System.Drawing.Size( 668, 30 );
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // mLogin
            // 
            this.mLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mLogin.Location = new System.Drawing.Point( 3, 3 );
            this.mLogin.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 0 );
            this.mLogin.Name = "mLogin";
            this.mLogin.Size = new System.Drawing.Size( 158, 23 );
            this.mLogin.TabIndex = 0;
            this.mLogin.Text = "Login Credentials...";
            this.mLogin.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_AnonymousLogin
            // 
            this.sync_attribute_AnonymousLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_AnonymousLogin.AutoSize = true;
            this.sync_attribute_AnonymousLogin.Location = new System.Drawing.Point( 167, 6 );
            this.sync_attribute_AnonymousLogin.Name = "sync_attribute_AnonymousLogin";
            this.sync_attribute_AnonymousLogin.Size = new System.Drawing.Size( 162, 24 );
            this.sync_attribute_AnonymousLogin.TabIndex = 1;
            this.sync_attribute_AnonymousLogin.Text = "Anonymous Login";
            // 
            // sync_attribute_SandboxLogin
            // 
            this.sync_attribute_SandboxLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_SandboxLogin.AutoSize = true;
            this.sync_attribute_SandboxLogin.Location = new System.Drawing.Point( 335, 3 );
            this.sync_attribute_SandboxLogin.Name = "sync_attribute_SandboxLogin";
            this.sync_attribute_SandboxLogin.Size = new System.Drawing.Size( 159, 24 );
            this.sync_attribute_SandboxLogin.TabIndex = 2;
            this.sync_attribute_SandboxLogin.Text = "Login to Sandbox";
            this.sync_attribute_SandboxLogin.UseVisualStyleBackColor = true;
            this.sync_attribute_SandboxLogin.Visible = false;
            // 
            // mLogout
            // 
            this.mLogout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mLogout.Location = new System.Drawing.Point( 500, 3 );
            this.mLogout.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 0 );
            this.mLogout.Name = "mLogout";
            this.mLogout.Size = new System.Drawing.Size( 120, 23 );
            this.mLogout.TabIndex = 3;
            this.mLogout.Text = "Logout";
            this.mLogout.UseVisualStyleBackColor = true;
            this.mLogout.Visible = false;
            // 
            // mSalesforceProxyGroup
            // 
            this.mSalesforceProxyGroup.AutoSize = true;
            this.mSalesforceProxyGroup.Controls.Add( this.tableLayoutPanel13 );
            this.mSalesforceProxyGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSalesforceProxyGroup.Location = new System.Drawing.Point( 3, 1301 );
            this.mSalesforceProxyGroup.Name = "mSalesforceProxyGroup";
            this.mSalesforceProxyGroup.Size = new System.Drawing.Size( 674, 193 );
            this.mSalesforceProxyGroup.TabIndex = 9;
            this.mSalesforceProxyGroup.TabStop = false;
            this.mSalesforceProxyGroup.Text = "Proxy:";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel13.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel13.Controls.Add( this.label21, 0, 0 );
            this.tableLayoutPanel13.Controls.Add( this.sync_attribute_ProxyHost, 0, 1 );
            this.tableLayoutPanel13.Controls.Add( this.label22, 1, 0 );
            this.tableLayoutPanel13.Controls.Add( this.sync_attribute_ProxyPort, 1, 1 );
            this.tableLayoutPanel13.Controls.Add( this.label23, 0, 2 );
            this.tableLayoutPanel13.Controls.Add( this.label24, 1, 2 );
            this.tableLayoutPanel13.Controls.Add( this.sync_attribute_ProxyUsername, 0, 3 );
            this.tableLayoutPanel13.Controls.Add( this.sync_attribute_ProxyPassword, 1, 3 );
            this.tableLayoutPanel13.Controls.Add( this.label25, 0, 4 );
            this.tableLayoutPanel13.Controls.Add( this.sync_attribute_NTLMDomain, 0, 5 );
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel13.Size = new System.Drawing.Size( 668, 168 );
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point( 3, 3 );
            this.label21.Margin = new System.Windows.Forms.Padding( 3 );
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size( 47, 20 );
            this.label21.TabIndex = 0;
            this.label21.Text = "Host:";
            // 
            // sync_attribute_ProxyHost
            // 
            this.sync_attribute_ProxyHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_ProxyHost.Location = new System.Drawing.Point( 3, 29 );
            this.sync_attribute_ProxyHost.Name = "sync_attribute_ProxyHost";
            this.sync_attribute_ProxyHost.Size = new System.Drawing.Size( 328, 26 );
            this.sync_attribute_ProxyHost.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point( 337, 3 );
            this.label22.Margin = new System.Windows.Forms.Padding( 3 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 42, 20 );
            this.label22.TabIndex = 1;
            this.label22.Text = "Port:";
            // 
            // sync_attribute_ProxyPort
            // 
            this.sync_attribute_ProxyPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_ProxyPort.Location = new System.Drawing.Point( 337, 29 );
            this.sync_attribute_ProxyPort.Name = "sync_attribute_ProxyPort";
            this.sync_attribute_ProxyPort.Size = new System.Drawing.Size( 328, 26 );
            this.sync_attribute_ProxyPort.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point( 3, 61 );
            this.label23.Margin = new System.Windows.Forms.Padding( 3 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 87, 20 );
            this.label23.TabIndex = 4;
            this.label23.Text = "Username:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point( 337, 61 );
            this.label24.Margin = new System.Windows.Forms.Padding( 3 );
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size( 82, 20 );
            this.label24.TabIndex = 5;
            this.label24.Text = "Password:";
            // 
            // sync_attribute_ProxyUsername
            // 
            this.sync_attribute_ProxyUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_ProxyUsername.Location = new System.Drawing.Point( 3, 87 );
            this.sync_attribute_ProxyUsername.Name = "sync_attribute_ProxyUsername";
            this.sync_attribute_ProxyUsername.Size = new System.Drawing.Size( 328, 26 );
            this.sync_attribute_ProxyUsername.TabIndex = 6;
            // 
            // sync_attribute_ProxyPassword
            // 
            this.sync_attribute_ProxyPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_ProxyPassword.Location = new System.Drawing.Point( 337, 87 );
            this.sync_attribute_ProxyPassword.Name = "sync_attribute_ProxyPassword";
            this.sync_attribute_ProxyPassword.Size = new System.Drawing.Size( 328, 26 );
            this.sync_attribute_ProxyPassword.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point( 3, 116 );
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size( 111, 20 );
            this.label25.TabIndex = 8;
            this.label25.Text = "NTLM domain:";
            // 
            // sync_attribute_NTLMDomain
            // 
            this.sync_attribute_NTLMDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sync_attribute_NTLMDomain.Location = new System.Drawing.Point( 3, 139 );
            this.sync_attribute_NTLMDomain.Name = "sync_attribute_NTLMDomain";
            this.sync_attribute_NTLMDomain.Size = new System.Drawing.Size( 328, 26 );
            this.sync_attribute_NTLMDomain.TabIndex = 9;
            // 
            // mMainTableLayoutPanel
            // 
            this.mMainTableLayoutPanel.ColumnCount = 2;
            this.mMainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 680F ) );
            this.mMainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mMainTableLayoutPanel.Controls.Add( this.mDestinationTypeLabel, 0, 0 );
            this.mMainTableLayoutPanel.Controls.Add( this.mDestinationTypePanel, 0, 1 );
            this.mMainTableLayoutPanel.Controls.Add( this.mSearchDestinationGroup, 0, 2 );
            this.mMainTableLayoutPanel.Controls.Add( this.mUnsupportedType, 0, 3 );
            this.mMainTableLayoutPanel.Controls.Add( this.mServerGroup, 0, 4 );
            this.mMainTableLayoutPanel.Controls.Add( this.mDestinationGroup, 0, 5 );
            this.mMainTableLayoutPanel.Controls.Add( this.mSftpSettings, 0, 6 );
            this.mMainTableLayoutPanel.Controls.Add( this.mFTPSSettings, 0, 7 );
            this.mMainTableLayoutPanel.Controls.Add( this.mSourceControl, 0, 8 );
            this.mMainTableLayoutPanel.Controls.Add( this.mCredentialsGroup, 0, 9 );
            this.mMainTableLayoutPanel.Controls.Add( this.mSalesforceProxyGroup, 0, 10 );
            this.mMainTableLayoutPanel.Controls.Add( this.mDestinationIdGroup, 0, 11 );
            this.mMainTableLayoutPanel.Controls.Add( this.mViewGroup, 0, 12 );
            this.mMainTableLayoutPanel.Controls.Add( this.mUploadGroup, 0, 13 );
            this.mMainTableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this.mMainTableLayoutPanel.Name = "mMainTableLayoutPanel";
            this.mMainTableLayoutPanel.RowCount = 15;
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mMainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mMainTableLayoutPanel.Size = new System.Drawing.Size( 952, 1023 );
            this.mMainTableLayoutPanel.TabIndex = 10;
            // 
            // mDestinationTypePanel
            // 
            this.mDestinationTypePanel.AutoSize = true;
            this.mDestinationTypePanel.ColumnCount = 2;
            this.mDestinationTypePanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 57.69231F ) );
            this.mDestinationTypePanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 42.30769F ) );
            this.mDestinationTypePanel.Controls.Add( this.sync_attribute_Type, 0, 0 );
            this.mDestinationTypePanel.Controls.Add( this.mActivationPanel, 1, 0 );
            this.mDestinationTypePanel.Controls.Add( this.mLicenseInformation, 0, 1 );
            this.mDestinationTypePanel.Location = new System.Drawing.Point( 3, 29 );
            this.mDestinationTypePanel.Name = "mDestinationTypePanel";
            this.mDestinationTypePanel.RowCount = 2;
            this.mDestinationTypePanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mDestinationTypePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.mDestinationTypePanel.Size = new System.Drawing.Size( 555, 62 );
            this.mDestinationTypePanel.TabIndex = 10;
            // 
            // mActivationPanel
            // 
            this.mActivationPanel.Controls.Add( this.mActivateButton );
            this.mActivationPanel.Controls.Add( this.mDeactivateButton );
            this.mActivationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mActivationPanel.Location = new System.Drawing.Point( 320, 0 );
            this.mActivationPanel.Margin = new System.Windows.Forms.Padding( 0 );
            this.mActivationPanel.Name = "mActivationPanel";
            this.mActivationPanel.Size = new System.Drawing.Size( 235, 34 );
            this.mActivationPanel.TabIndex = 2;
            // 
            // mActivateButton
            // 
            this.mActivateButton.Location = new System.Drawing.Point( 3, 3 );
            this.mActivateButton.Name = "mActivateButton";
            this.mActivateButton.Size = new System.Drawing.Size( 115, 23 );
            this.mActivateButton.TabIndex = 0;
            this.mActivateButton.Text = "Activate";
            this.mActivateButton.UseVisualStyleBackColor = true;
            // 
            // mDeactivateButton
            // 
            this.mDeactivateButton.Location = new System.Drawing.Point( 3, 32 );
            this.mDeactivateButton.Name = "mDeactivateButton";
            this.mDeactivateButton.Size = new System.Drawing.Size( 124, 23 );
            this.mDeactivateButton.TabIndex = 1;
            this.mDeactivateButton.Text = "Deactivate";
            this.mDeactivateButton.UseVisualStyleBackColor = true;
            // 
            // mLicenseInformation
            // 
            this.mLicenseInformation.AutoSize = true;
            this.mDestinationTypePanel.SetColumnSpan( this.mLicenseInformation, 2 );
            this.mLicenseInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLicenseInformation.Location = new System.Drawing.Point( 8, 34 );
            this.mLicenseInformation.Margin = new System.Windows.Forms.Padding( 8, 0, 3, 8 );
            this.mLicenseInformation.Name = "mLicenseInformation";
            this.mLicenseInformation.Size = new System.Drawing.Size( 544, 20 );
            this.mLicenseInformation.TabIndex = 3;
            // 
            // mSearchDestinationGroup
            // 
            this.mSearchDestinationGroup.AutoSize = true;
            this.mSearchDestinationGroup.Controls.Add( this.mSearchDestinationTableLayoutPanel );
            this.mSearchDestinationGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchDestinationGroup.Location = new System.Drawing.Point( 3, 97 );
            this.mSearchDestinationGroup.Name = "mSearchDestinationGroup";
            this.mSearchDestinationGroup.Size = new System.Drawing.Size( 674, 57 );
            this.mSearchDestinationGroup.TabIndex = 14;
            this.mSearchDestinationGroup.TabStop = false;
            this.mSearchDestinationGroup.Text = "Search Destination URL";
            this.mSearchDestinationGroup.Visible = false;
            // 
            // mSearchDestinationTableLayoutPanel
            // 
            this.mSearchDestinationTableLayoutPanel.AutoSize = true;
            this.mSearchDestinationTableLayoutPanel.ColumnCount = 1;
            this.mSearchDestinationTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.mSearchDestinationTableLayoutPanel.Controls.Add( this.sync_attribute_Url, 0, 0 );
            this.mSearchDestinationTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchDestinationTableLayoutPanel.Location = new System.Drawing.Point( 3, 22 );
            this.mSearchDestinationTableLayoutPanel.Name = "mSearchDestinationTableLayoutPanel";
            this.mSearchDestinationTableLayoutPanel.RowCount = 1;
            this.mSearchDestinationTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.mSearchDestinationTableLayoutPanel.Size = new System.Drawing.Size( 668, 32 );
            this.mSearchDestinationTableLayoutPanel.TabIndex = 2;
            // 
            // sync_attribute_Url
            // 
            this.sync_attribute_Url.Location = new System.Drawing.Point( 3, 3 );
            this.sync_attribute_Url.Name = "sync_attribute_Url";
            this.sync_attribute_Url.Size = new System.Drawing.Size( 308, 26 );
            this.sync_attribute_Url.TabIndex = 1;
            // 
            // mUnsupportedType
            // 
            this.mUnsupportedType.AutoSize = true;
            this.mUnsupportedType.Location = new System.Drawing.Point( 3, 160 );
            this.mUnsupportedType.Margin = new System.Windows.Forms.Padding( 3 );
            this.mUnsupportedType.Name = "mUnsupportedType";
            this.mUnsupportedType.Size = new System.Drawing.Size( 276, 20 );
            this.mUnsupportedType.TabIndex = 13;
            this.mUnsupportedType.Text = "This destination type is not supported.";
            this.mUnsupportedType.Visible = false;
            // 
            // mDestinationIdGroup
            // 
            this.mDestinationIdGroup.Controls.Add( this.mGenerateDestinationId );
            this.mDestinationIdGroup.Controls.Add( this.sync_attribute_DestinationId );
            this.mDestinationIdGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDestinationIdGroup.Location = new System.Drawing.Point( 3, 1500 );
            this.mDestinationIdGroup.Name = "mDestinationIdGroup";
            this.mDestinationIdGroup.Size = new System.Drawing.Size( 674, 48 );
            this.mDestinationIdGroup.TabIndex = 3;
            this.mDestinationIdGroup.TabStop = false;
            this.mDestinationIdGroup.Text = "Destination ID";
            // 
            // mGenerateDestinationId
            // 
            this.mGenerateDestinationId.Location = new System.Drawing.Point( 287, 16 );
            this.mGenerateDestinationId.Name = "mGenerateDestinationId";
            this.mGenerateDestinationId.Size = new System.Drawing.Size( 192, 23 );
            this.mGenerateDestinationId.TabIndex = 1;
            this.mGenerateDestinationId.Text = "Generate GUID";
            this.mGenerateDestinationId.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_DestinationId
            // 
            this.sync_attribute_DestinationId.Location = new System.Drawing.Point( 6, 18 );
            this.sync_attribute_DestinationId.Name = "sync_attribute_DestinationId";
            this.sync_attribute_DestinationId.ReadOnly = true;
            this.sync_attribute_DestinationId.Size = new System.Drawing.Size( 275, 26 );
            this.sync_attribute_DestinationId.TabIndex = 0;
            // 
            // mViewGroup
            // 
            this.mViewGroup.AutoSize = true;
            this.mViewGroup.Controls.Add( this.tableLayoutPanel11 );
            this.mViewGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mViewGroup.Location = new System.Drawing.Point( 3, 1554 );
            this.mViewGroup.Name = "mViewGroup";
            this.mViewGroup.Size = new System.Drawing.Size( 674, 85 );
            this.mViewGroup.TabIndex = 11;
            this.mViewGroup.TabStop = false;
            this.mViewGroup.Text = "View";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel11.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel11.Controls.Add( this.label7, 0, 0 );
            this.tableLayoutPanel11.Controls.Add( this.mOpen, 1, 1 );
            this.tableLayoutPanel11.Controls.Add( this.sync_attribute_ViewUrl, 0, 1 );
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding( 0 );
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel11.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel11.Size = new System.Drawing.Size( 668, 60 );
            this.tableLayoutPanel11.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 3, 3 );
            this.label7.Margin = new System.Windows.Forms.Padding( 3 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 84, 20 );
            this.label7.TabIndex = 0;
            this.label7.Text = "View URL:";
            // 
            // mOpen
            // 
            this.mOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mOpen.Location = new System.Drawing.Point( 284, 31 );
            this.mOpen.Name = "mOpen";
            this.mOpen.Size = new System.Drawing.Size( 46, 24 );
            this.mOpen.TabIndex = 2;
            this.mOpen.Text = "View";
            this.mOpen.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_ViewUrl
            // 
            this.sync_attribute_ViewUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_ViewUrl.FormattingEnabled = true;
            this.sync_attribute_ViewUrl.Location = new System.Drawing.Point( 3, 29 );
            this.sync_attribute_ViewUrl.Name = "sync_attribute_ViewUrl";
            this.sync_attribute_ViewUrl.Size = new System.Drawing.Size( 275, 28 );
            this.sync_attribute_ViewUrl.TabIndex = 1;
            this.sync_attribute_ViewUrl.Tag = "props:saveitems";
            // 
            // mUploadGroup
            // 
            this.mUploadGroup.AutoSize = true;
            this.mUploadGroup.Controls.Add( this.tableLayoutPanel12 );
            this.mUploadGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUploadGroup.Location = new System.Drawing.Point( 3, 1645 );
            this.mUploadGroup.Name = "mUploadGroup";
            this.mUploadGroup.Size = new System.Drawing.Size( 674, 114 );
            this.mUploadGroup.TabIndex = 12;
            this.mUploadGroup.TabStop = false;
            this.mUploadGroup.Text = "Upload";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel12.Controls.Add( this.sync_attribute_ChangedOnly, 0, 1 );
            this.tableLayoutPanel12.Controls.Add( this.sync_attribute_UploadLogFile, 0, 0 );
            this.tableLayoutPanel12.Controls.Add( this.panel1, 0, 2 );
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point( 3, 22 );
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 5;
            this.tableLayoutPanel12.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel12.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel12.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel12.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel12.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel12.Size = new System.Drawing.Size( 668, 89 );
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // sync_attribute_ChangedOnly
            // 
            this.sync_attribute_ChangedOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_ChangedOnly.AutoSize = true;
            this.sync_attribute_ChangedOnly.Location = new System.Drawing.Point( 24, 33 );
            this.sync_attribute_ChangedOnly.Margin = new System.Windows.Forms.Padding( 24, 3, 3, 3 );
            this.sync_attribute_ChangedOnly.Name = "sync_attribute_ChangedOnly";
            this.sync_attribute_ChangedOnly.Size = new System.Drawing.Size( 227, 24 );
            this.sync_attribute_ChangedOnly.TabIndex = 3;
            this.sync_attribute_ChangedOnly.Text = "Upload Only Changed Files";
            this.sync_attribute_ChangedOnly.UseVisualStyleBackColor = true;
            // 
            // sync_attribute_UploadLogFile
            // 
            this.sync_attribute_UploadLogFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_UploadLogFile.AutoSize = true;
            this.sync_attribute_UploadLogFile.Location = new System.Drawing.Point( 3, 3 );
            this.sync_attribute_UploadLogFile.Name = "sync_attribute_UploadLogFile";
            this.sync_attribute_UploadLogFile.Size = new System.Drawing.Size( 146, 24 );
            this.sync_attribute_UploadLogFile.TabIndex = 2;
            this.sync_attribute_UploadLogFile.Text = "Upload Log File";
            this.sync_attribute_UploadLogFile.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.sync_attribute_RemoveStale );
            this.panel1.Location = new System.Drawing.Point( 3, 63 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 352, 23 );
            this.panel1.TabIndex = 15;
            // 
            // sync_attribute_RemoveStale
            // 
            this.sync_attribute_RemoveStale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sync_attribute_RemoveStale.AutoSize = true;
            this.sync_attribute_RemoveStale.Location = new System.Drawing.Point( 21, 3 );
            this.sync_attribute_RemoveStale.Margin = new System.Windows.Forms.Padding( 24, 3, 3, 3 );
            this.sync_attribute_RemoveStale.Name = "sync_attribute_RemoveStale";
            this.sync_attribute_RemoveStale.Size = new System.Drawing.Size( 275, 24 );
            this.sync_attribute_RemoveStale.TabIndex = 4;
            this.sync_attribute_RemoveStale.Text = "Remove Outdated Published Files";
            this.sync_attribute_RemoveStale.UseVisualStyleBackColor = true;
            // 
            // mCopyCredentials
            // 
            this.mCopyCredentials.Location = new System.Drawing.Point( 524, 3 );
            this.mCopyCredentials.Name = "mCopyCredentials";
            this.mCopyCredentials.Size = new System.Drawing.Size( 122, 23 );
            this.mCopyCredentials.TabIndex = 4;
            this.mCopyCredentials.Text = "Copy Credentials";
            this.mCopyCredentials.UseVisualStyleBackColor = true;
            // 
            // BasicDialogPage
            // 
            this.AutoMinimumSize = true;
            this.ClientSize = new System.Drawing.Size( 952, 1023 );
            this.Controls.Add( this.mMainTableLayoutPanel );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 740, 900 );
            this.Name = "BasicDialogPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "General";
            this.mSftpSettings.ResumeLayout( false );
            this.mSftpSettings.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout( false );
            this.tableLayoutPanel2.PerformLayout();
            this.mServerGroup.ResumeLayout( false );
            this.mServerGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            this.mDestinationGroup.ResumeLayout( false );
            this.mDestinationGroup.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout( false );
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout( false );
            this.tableLayoutPanel4.PerformLayout();
            this.mFTPSSettings.ResumeLayout( false );
            this.mFTPSSettings.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout( false );
            this.tableLayoutPanel3.PerformLayout();
            this.mSourceControl.ResumeLayout( false );
            this.mSourceControl.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout( false );
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout( false );
            this.mCredentialsGroup.ResumeLayout( false );
            this.mCredentialsGroup.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout( false );
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout( false );
            this.tableLayoutPanel7.PerformLayout();
            this.mSalesforceProxyGroup.ResumeLayout( false );
            this.mSalesforceProxyGroup.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout( false );
            this.tableLayoutPanel13.PerformLayout();
            this.mMainTableLayoutPanel.ResumeLayout( false );
            this.mMainTableLayoutPanel.PerformLayout();
            this.mDestinationTypePanel.ResumeLayout( false );
            this.mDestinationTypePanel.PerformLayout();
            this.mActivationPanel.ResumeLayout( false );
            this.mSearchDestinationGroup.ResumeLayout( false );
            this.mSearchDestinationGroup.PerformLayout();
            this.mSearchDestinationTableLayoutPanel.ResumeLayout( false );
            this.mSearchDestinationTableLayoutPanel.PerformLayout();
            this.mDestinationIdGroup.ResumeLayout( false );
            this.mDestinationIdGroup.PerformLayout();
            this.mViewGroup.ResumeLayout( false );
            this.mViewGroup.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout( false );
            this.tableLayoutPanel11.PerformLayout();
            this.mUploadGroup.ResumeLayout( false );
            this.mUploadGroup.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout( false );
            this.tableLayoutPanel12.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.ComboBox sync_attribute_Host;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox sync_attribute_Directory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label mDestinationTypeLabel;
        private System.Windows.Forms.Button mBrowse;
        private System.Windows.Forms.ComboBox sync_attribute_Type;
        private System.Windows.Forms.TextBox sync_attribute_Port;
        private System.Windows.Forms.GroupBox mSftpSettings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox mServerGroup;
        private System.Windows.Forms.GroupBox mDestinationGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button mOpenHostsFile;
        private System.Windows.Forms.ComboBox sync_attribute_SftpHostFile;
        private System.Windows.Forms.ComboBox sync_attribute_SftpServerValidation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox sync_attribute_SftpPrivateKeyPassword;
        private System.Windows.Forms.ComboBox sync_attribute_SftpAuthentication;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button mOpenPrivateKeyFile;
        private System.Windows.Forms.ComboBox sync_attribute_SftpPrivateKeyFile;
        private System.Windows.Forms.GroupBox mFTPSSettings;
        private System.Windows.Forms.Button mFtpsOpenPrivateKeyFile;
        private System.Windows.Forms.Button mFtpsViewCertificates;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox sync_attribute_FtpsServerCommonName;
        private System.Windows.Forms.ComboBox sync_attribute_FtpsServerValidation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button mFtpsOpenCertificateFile;
        private System.Windows.Forms.ComboBox sync_attribute_FtpsCertificateFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox sync_attribute_FtpsPrivateKeyPassword;
        private System.Windows.Forms.ComboBox sync_attribute_FtpsPrivateKeyFile;
        private System.Windows.Forms.ComboBox sync_attribute_ConnectionMode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox mSourceControl;
        private System.Windows.Forms.TextBox sync_attribute_DatabaseRoot;
        private System.Windows.Forms.Label mSourceControlDatabaseRootLabel;
        private System.Windows.Forms.TextBox sync_attribute_Database;
        private System.Windows.Forms.Label mSourceControlDatabaseLabel;
        /// <summary>
        /// Hidden at design time; it holds the raw provider type key that the TextChanged handler
        /// and OnUpdateUI compare. mDisplayProviderType shows the user-facing name.
        /// </summary>
        private System.Windows.Forms.TextBox sync_attribute_ProviderType;
        private System.Windows.Forms.Label mSourceControlTypeLabel;
        private System.Windows.Forms.Button mBindButton;
        private System.Windows.Forms.Button mDetectButton;
        private System.Windows.Forms.CheckBox sync_attribute_PushToRemote;
        private System.Windows.Forms.Button mRemoteButton;
        private System.Windows.Forms.Label mRemoteLabel;
        private System.Windows.Forms.ComboBox sync_attribute_RemoteRepository;
        private System.Windows.Forms.GroupBox mCredentialsGroup;
        private System.Windows.Forms.Label mCredentialsInformation;
        private System.Windows.Forms.Button mLogin;
        private System.Windows.Forms.CheckBox sync_attribute_AnonymousLogin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label mSCMWarningLabel;
        private System.Windows.Forms.TextBox sync_attribute_Comment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox mSalesforceProxyGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox sync_attribute_ProxyHost;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox sync_attribute_ProxyPort;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox sync_attribute_ProxyUsername;
        private System.Windows.Forms.TextBox sync_attribute_ProxyPassword;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox sync_attribute_NTLMDomain;
        /// <summary>
        /// Controls are found by their row and by the order they were added, so moving a group
        /// changes tab numbering, where plug-in rows are inserted, and which rows the
        /// unsupported-type path hides.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mMainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel mDestinationTypePanel;
        private System.Windows.Forms.FlowLayoutPanel mActivationPanel;
        private System.Windows.Forms.Button mActivateButton;
        private System.Windows.Forms.Button mDeactivateButton;
        private System.Windows.Forms.CheckBox sync_attribute_SandboxLogin;
        private System.Windows.Forms.GroupBox mViewGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox sync_attribute_ViewUrl;
        private System.Windows.Forms.Button mOpen;
        private System.Windows.Forms.GroupBox mUploadGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.CheckBox sync_attribute_RemoveStale;
        private System.Windows.Forms.CheckBox sync_attribute_ChangedOnly;
        private System.Windows.Forms.CheckBox sync_attribute_UploadLogFile;
        private System.Windows.Forms.Label mUnsupportedType;
        private System.Windows.Forms.Label mLicenseInformation;
        private System.Windows.Forms.GroupBox mSearchDestinationGroup;
        private System.Windows.Forms.TextBox sync_attribute_Url;
        private System.Windows.Forms.TableLayoutPanel mSearchDestinationTableLayoutPanel;
        private System.Windows.Forms.TextBox mDisplayProviderType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button mLogout;
        private System.Windows.Forms.GroupBox mDestinationIdGroup;
        private System.Windows.Forms.Button mGenerateDestinationId;
        /// <summary>
        /// Read-only, so the ID changes only through GenerateDestinationId.
        /// </summary>
        private System.Windows.Forms.TextBox sync_attribute_DestinationId;
        private System.Windows.Forms.Button mCopyCredentials;
        private System.Windows.Forms.CheckBox sync_attribute_BasicLogin;

        #endregion

    }
}
