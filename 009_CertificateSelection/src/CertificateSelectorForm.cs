/*
 * Lets the user pick one certificate or key from up to seven sources, each on its own tab: the
 * user's and the machine's certificate stores, a PFX file, PEM and PPK key files, public key data,
 * and SSH public key data. Whatever is chosen is kept as a single CertificateEntry in currentEntry
 * and exposed through SelectedEntry. The store tabs work through CertificateManager, which reports
 * store names and certificates by calling this form's ICertificateEvents methods. Those calls fill
 * the storeNames and certificateEntries buffers, and the code that started the listing reads the
 * buffers right after the call returns. OpenStore must set the manager's store type, store and
 * password before ListStoreCertificates runs, because FireCertList copies them into every entry it
 * builds. The handlers turn on OK and Clear as soon as an entry is shown or selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace CertificateSelection
{
	/// <summary>
	/// The form implements ICertificateEvents itself and passes itself to CertificateManager, so
	/// the manager's reports arrive in the explicit interface methods at the end of this class.
	/// Those methods write only to the two staging buffers.
	/// </summary>
	internal class CertificateSelectorForm : System.Windows.Forms.Form, ICertificateEvents
	{
		/// <summary>
		/// Control fields, all created, laid out and wired to handlers in InitializeComponent.
		/// Because they are protected, a derived form can reach them directly.
		/// </summary>
		protected System.Windows.Forms.CheckBox ShowPasswordCheckBox;
		protected System.Windows.Forms.Button CancelBtn;
		protected System.Windows.Forms.Button OkBtn;
		protected System.Windows.Forms.Button ClearBtn;
		protected System.Windows.Forms.TabControl MainTabs;
		protected System.Windows.Forms.TabPage SystemStoreTab;
		protected System.Windows.Forms.TabPage UserStoreTab;
		protected System.Windows.Forms.TabPage PfxTab;
		protected System.Windows.Forms.TabPage PemTab;
		protected System.Windows.Forms.TabPage PpkTab;
		protected System.Windows.Forms.TabPage PublicKeyTab;
		protected System.Windows.Forms.TabPage SshPublicKeyTab;
		protected System.Windows.Forms.GroupBox SystemStoreGroup;
		protected System.Windows.Forms.GroupBox SystemCertificatesGroup;
		protected System.Windows.Forms.ComboBox SystemStoreCombo;
		protected System.Windows.Forms.ListView SystemCertList;
		protected System.Windows.Forms.ColumnHeader IssuedToHeader;
		protected System.Windows.Forms.ColumnHeader IssuedByHeader;
		protected System.Windows.Forms.ColumnHeader ExpirationHeader;
		protected System.Windows.Forms.GroupBox UserCertificatesGroup;
		protected System.Windows.Forms.ListView UserCertList;
		protected System.Windows.Forms.ColumnHeader UserIssuedToHeader;
		protected System.Windows.Forms.ColumnHeader UserIssuedByHeader;
		protected System.Windows.Forms.ColumnHeader UserExpirationHeader;
		protected System.Windows.Forms.GroupBox UserStoreGroup;
		protected System.Windows.Forms.ComboBox UserStoreCombo;
		protected System.Windows.Forms.GroupBox UserAccountGroup;
		protected System.Windows.Forms.GroupBox PfxCertificatesGroup;
		protected System.Windows.Forms.ListView PfxCertList;
		protected System.Windows.Forms.ColumnHeader PfxIssuedToHeader;
		protected System.Windows.Forms.ColumnHeader PfxIssuedByHeader;
		protected System.Windows.Forms.ColumnHeader PfxExpirationHeader;
		protected System.Windows.Forms.GroupBox PfxFileGroup;
		protected System.Windows.Forms.Button PfxOpenBtn;
		protected System.Windows.Forms.GroupBox PemKeyGroup;
		protected System.Windows.Forms.TextBox PemKeyText;
		protected System.Windows.Forms.GroupBox PpkKeyGroup;
		protected System.Windows.Forms.TextBox PpkKeyText;
		protected System.Windows.Forms.TextBox PfxPathText;
		protected System.Windows.Forms.GroupBox PublicKeyDataGroup;
		protected System.Windows.Forms.TextBox PublicKeyDataText;
		protected System.Windows.Forms.GroupBox PublicKeyGroup;
		protected System.Windows.Forms.Button PublicKeyOpenBtn;
		protected System.Windows.Forms.Button PublicKeyBrowseBtn;
		protected System.Windows.Forms.TextBox PublicKeyPathText;
		protected System.Windows.Forms.OpenFileDialog OpenFileDlg;
		protected System.Windows.Forms.Label CurrentUserLabel;
		protected System.Windows.Forms.Button ChangeUserBtn;
		protected System.Windows.Forms.Label PfxPasswordLabel;
		protected System.Windows.Forms.TextBox PfxPasswordText;
		protected System.Windows.Forms.Label PfxLocationLabel;
		protected System.Windows.Forms.GroupBox PemFileGroup;
		protected System.Windows.Forms.Label PemPasswordLabel;
		protected System.Windows.Forms.TextBox PemPasswordText;
		protected System.Windows.Forms.Label PemLocationLabel;
		protected System.Windows.Forms.Button PemOpenBtn;
		protected System.Windows.Forms.TextBox PemPathText;
		protected System.Windows.Forms.Button PemBrowseBtn;
		protected System.Windows.Forms.GroupBox PpkFileGroup;
		protected System.Windows.Forms.Label PpkPasswordLabel;
		protected System.Windows.Forms.TextBox PpkPasswordText;
		protected System.Windows.Forms.Label PpkLocationLabel;
		protected System.Windows.Forms.Button PpkOpenBtn;
		protected System.Windows.Forms.TextBox PpkPathText;
		protected System.Windows.Forms.Button PpkBrowseBtn;
		protected System.Windows.Forms.GroupBox SshKeyDataGroup;
		protected System.Windows.Forms.TextBox SshKeyDataText;
		protected System.Windows.Forms.GroupBox SshKeyGroup;
		protected System.Windows.Forms.Button SshOpenBtn;
		protected System.Windows.Forms.Button SshBrowseBtn;
		protected System.Windows.Forms.TextBox SshPathText;
		/// <summary>
		/// Returned by the Resources property, which ChangeUserBtn_Click passes to
		/// UserChangeDialog.ApplyResources.
		/// </summary>
		private System.Resources.ResourceManager resourceManager;

		/// <summary>
		/// Turns an expiration string reported for a certificate into the short date shown in the
		/// third column of each certificate list.
		/// </summary>
		private static string FormatExpirationDate (string s)
		{
			// The input must match the pattern exactly: a two-digit day, a month abbreviation as
			// the invariant culture spells it, a four-digit year and a 24-hour time. Any other
			// shape makes ParseExact throw FormatException, which is not caught here and passes up
			// through PopulateCertificateList. The output keeps only the date, written in the
			// current culture's short date pattern, so the time of day is dropped.
			return System.DateTime.ParseExact(s, "dd-MMM-yyyy HH:mm:ss", invariantCulture).ToShortDateString();
		}

		/// <summary>
		/// The one selection shared by every tab, and the value returned by SelectedEntry. Null
		/// means nothing is chosen. It is set by CertList_Click, SelectEntryInList and the
		/// Show*Entry methods, and ClearBtn_Click sets it back to null.
		/// </summary>
		private CertificateEntry currentEntry = null;
		/// <summary>
		/// Holds the store type, store and store password that were set last. FireCertList reads
		/// that state back while a listing is running, so one manager is shared by every store and
		/// PFX operation on the form.
		/// </summary>
		private CertificateManager certificateManager = null;
		/// <summary>
		/// Used only by ChangeUserBtn_Click. LogOn runs after a successful user change dialog, and
		/// LogOff runs when the change fails.
		/// </summary>
		private UserAccountManager userAccountManager = null;

		/// <summary>
		/// This buffer is filled by FireCertList during ListStoreCertificates and emptied right
		/// after the list is built.
		/// </summary>
		private System.Collections.ArrayList certificateEntries = new System.Collections.ArrayList();
		/// <summary>
		/// This buffer is filled by FireStoreList during ListUserStores or ListMachineStores and
		/// emptied once the combo is filled.
		/// </summary>
		private System.Collections.ArrayList storeNames = new System.Collections.ArrayList();

		/// <summary>
		/// Fixed by the constructor. When true, the constructor removes the two public key tabs,
		/// FireCertList drops certificates reported without a private key, and the PEM browse
		/// filter offers only private key files.
		/// </summary>
		private bool privateKeyOnly = false;

		/// <summary>
		/// Chains to the main constructor with false, which keeps all seven tabs and lists
		/// certificates whether or not they have a private key.
		/// </summary>
		public CertificateSelectorForm() : this(false)
		{

		}

		/// <summary>
		/// The order of steps matters here. The controls must exist before tabs can be removed, and
		/// the manager must exist before MainTabs_SelectedIndexChanged runs, because that handler
		/// lists stores through it.
		/// </summary>
		public CertificateSelectorForm(bool pkOnly)
		{
			// This is set before any other step, so later handlers that test privateKeyOnly see
			// the final value.
			privateKeyOnly = pkOnly;

			// Creates every control and attaches all event handlers. The handlers can run as soon
			// as a property change raises their event.
			InitializeComponent();

			// The form is passed to the manager in both constructor arguments. The manager's
			// reports therefore come back into this instance's ICertificateEvents methods.
			certificateManager = new CertificateManager(this, this);
			userAccountManager = new UserAccountManager();

			// In private key mode only the form's Name and title change. The remaining tabs, their
			// controls and their handlers stay the same.
			if (privateKeyOnly)
			{
				this.Name = "PrivateKeySelectorForm";
				this.Text = "Select a Private Key";
				// Removing the Public Key and SSH tabs leaves five tabs. The tab field objects and
				// their handlers still exist but cannot be reached from the tab strip.
				MainTabs.TabPages.Remove(PublicKeyTab);
				MainTabs.TabPages.Remove(SshPublicKeyTab);
			}

			// The dialog opens on the User Store tab even though System Store is the first tab and
			// was selected by InitializeComponent.
			MainTabs.SelectedTab = UserStoreTab;
			// The handler is called directly with null arguments so the user store list and the
			// account label are loaded for the starting tab. It does not depend on whether
			// changing the tab raised the event.
			MainTabs_SelectedIndexChanged(null, null);

		}

		/// <summary>
		/// Builds the whole control tree: seven tab pages, each with a group holding the file or
		/// store inputs and a group holding the list or key text, plus OK, Cancel and Clear below
		/// the tabs. Several buttons share one handler, and each handler chooses its branch by
		/// comparing sender with a control field. A new button wired to one of those handlers also
		/// needs its own branch there.
		/// </summary>
		private void InitializeComponent ()
		{
			// Every control is created before any property is set, so later lines can add controls
			// to parents in any order.
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OkBtn = new System.Windows.Forms.Button();
			this.ClearBtn = new System.Windows.Forms.Button();
			this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.MainTabs = new System.Windows.Forms.TabControl();
			this.UserStoreTab = new System.Windows.Forms.TabPage();
			this.UserAccountGroup = new System.Windows.Forms.GroupBox();
			this.CurrentUserLabel = new System.Windows.Forms.Label();
			this.ChangeUserBtn = new System.Windows.Forms.Button();
			this.UserCertificatesGroup = new System.Windows.Forms.GroupBox();
			this.UserCertList = new System.Windows.Forms.ListView();
			this.UserIssuedToHeader = new System.Windows.Forms.ColumnHeader();
			this.UserIssuedByHeader = new System.Windows.Forms.ColumnHeader();
			this.UserExpirationHeader = new System.Windows.Forms.ColumnHeader();
			this.UserStoreGroup = new System.Windows.Forms.GroupBox();
			this.UserStoreCombo = new System.Windows.Forms.ComboBox();
			this.SystemStoreTab = new System.Windows.Forms.TabPage();
			this.SystemCertificatesGroup = new System.Windows.Forms.GroupBox();
			this.SystemCertList = new System.Windows.Forms.ListView();
			this.IssuedToHeader = new System.Windows.Forms.ColumnHeader();
			this.IssuedByHeader = new System.Windows.Forms.ColumnHeader();
			this.ExpirationHeader = new System.Windows.Forms.ColumnHeader();
			this.SystemStoreGroup = new System.Windows.Forms.GroupBox();
			this.SystemStoreCombo = new System.Windows.Forms.ComboBox();
			this.PfxTab = new System.Windows.Forms.TabPage();
			this.PfxCertificatesGroup = new System.Windows.Forms.GroupBox();
			this.PfxCertList = new System.Windows.Forms.ListView();
			this.PfxIssuedToHeader = new System.Windows.Forms.ColumnHeader();
			this.PfxIssuedByHeader = new System.Windows.Forms.ColumnHeader();
			this.PfxExpirationHeader = new System.Windows.Forms.ColumnHeader();
			this.PfxFileGroup = new System.Windows.Forms.GroupBox();
			this.ShowPasswordCheckBox = new System.Windows.Forms.CheckBox();
			this.PfxPasswordLabel = new System.Windows.Forms.Label();
			this.PfxPathText = new System.Windows.Forms.TextBox();
			this.PfxPasswordText = new System.Windows.Forms.TextBox();
			this.PfxOpenBtn = new System.Windows.Forms.Button();
			this.PfxLocationLabel = new System.Windows.Forms.Label();
			this.PemTab = new System.Windows.Forms.TabPage();
			this.PemFileGroup = new System.Windows.Forms.GroupBox();
			this.PemPasswordLabel = new System.Windows.Forms.Label();
			this.PemPasswordText = new System.Windows.Forms.TextBox();
			this.PemLocationLabel = new System.Windows.Forms.Label();
			this.PemOpenBtn = new System.Windows.Forms.Button();
			this.PemPathText = new System.Windows.Forms.TextBox();
			this.PemBrowseBtn = new System.Windows.Forms.Button();
			this.PemKeyGroup = new System.Windows.Forms.GroupBox();
			this.PemKeyText = new System.Windows.Forms.TextBox();
			this.PpkTab = new System.Windows.Forms.TabPage();
			this.PpkFileGroup = new System.Windows.Forms.GroupBox();
			this.PpkPasswordLabel = new System.Windows.Forms.Label();
			this.PpkPasswordText = new System.Windows.Forms.TextBox();
			this.PpkLocationLabel = new System.Windows.Forms.Label();
			this.PpkOpenBtn = new System.Windows.Forms.Button();
			this.PpkPathText = new System.Windows.Forms.TextBox();
			this.PpkBrowseBtn = new System.Windows.Forms.Button();
			this.PpkKeyGroup = new System.Windows.Forms.GroupBox();
			this.PpkKeyText = new System.Windows.Forms.TextBox();
			this.PublicKeyTab = new System.Windows.Forms.TabPage();
			this.PublicKeyDataGroup = new System.Windows.Forms.GroupBox();
			this.PublicKeyDataText = new System.Windows.Forms.TextBox();
			this.PublicKeyGroup = new System.Windows.Forms.GroupBox();
			this.PublicKeyOpenBtn = new System.Windows.Forms.Button();
			this.PublicKeyPathText = new System.Windows.Forms.TextBox();
			this.PublicKeyBrowseBtn = new System.Windows.Forms.Button();
			this.SshPublicKeyTab = new System.Windows.Forms.TabPage();
			this.SshKeyDataGroup = new System.Windows.Forms.GroupBox();
			this.SshKeyDataText = new System.Windows.Forms.TextBox();
			this.SshKeyGroup = new System.Windows.Forms.GroupBox();
			this.SshOpenBtn = new System.Windows.Forms.Button();
			this.SshPathText = new System.Windows.Forms.TextBox();
			this.SshBrowseBtn = new System.Windows.Forms.Button();

			// Layout is suspended on every container so the many size, location and anchor
			// assignments below do not each start a layout pass. The matching ResumeLayout calls
			// are at the end of this method.
			this.MainTabs.SuspendLayout();
			this.UserStoreTab.SuspendLayout();
			this.UserAccountGroup.SuspendLayout();
			this.UserCertificatesGroup.SuspendLayout();
			this.UserStoreGroup.SuspendLayout();
			this.SystemStoreTab.SuspendLayout();
			this.SystemCertificatesGroup.SuspendLayout();
			this.SystemStoreGroup.SuspendLayout();
			this.PfxTab.SuspendLayout();
			this.PfxCertificatesGroup.SuspendLayout();
			this.PfxFileGroup.SuspendLayout();
			this.PemTab.SuspendLayout();
			this.PemFileGroup.SuspendLayout();
			this.PemKeyGroup.SuspendLayout();
			this.PpkTab.SuspendLayout();
			this.PpkFileGroup.SuspendLayout();
			this.PpkKeyGroup.SuspendLayout();
			this.PublicKeyTab.SuspendLayout();
			this.PublicKeyDataGroup.SuspendLayout();
			this.PublicKeyGroup.SuspendLayout();
			this.SshPublicKeyTab.SuspendLayout();
			this.SshKeyDataGroup.SuspendLayout();
			this.SuspendLayout();
			//
			// Cancel
			//
			this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			// Because DialogResult is set, clicking Cancel closes a modal showing of the form with
			// Cancel, and no click handler is needed.
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(525, 334);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 6;
			this.CancelBtn.Text = "Cancel";
			//
			// OK
			//
			this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			// OK closes a modal showing with the OK result in the same way. The caller then reads
			// SelectedEntry to get the choice.
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(444, 334);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 5;
			this.OkBtn.Text = "OK";
			// OK stays disabled until some handler shows or selects an entry.
			// MainTabs_SelectedIndexChanged disables it again on every tab change.
			this.OkBtn.Enabled = false;
			//
			// Clear
			//
			this.ClearBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.ClearBtn.Location = new System.Drawing.Point(12, 334);
			this.ClearBtn.Name = "ClearBtn";
			this.ClearBtn.Size = new System.Drawing.Size(75, 23);
			this.ClearBtn.TabIndex = 6;
			this.ClearBtn.Text = "Clear";
			// Clear has no DialogResult, so clicking it keeps the dialog open and only runs
			// ClearBtn_Click.
			this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
			this.ClearBtn.Enabled = false;
			//
			// tabs
			//
			this.MainTabs.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// The order in which tabs are added sets their order in the strip: System Store first,
			// then User Store, PFX, PEM, PPK, Public Key and SSH. Removing tabs in the constructor
			// does not change the order of the rest.
			this.MainTabs.Controls.Add(this.SystemStoreTab);
			this.MainTabs.Controls.Add(this.UserStoreTab);
			this.MainTabs.Controls.Add(this.PfxTab);
			this.MainTabs.Controls.Add(this.PemTab);
			this.MainTabs.Controls.Add(this.PpkTab);
			this.MainTabs.Controls.Add(this.PublicKeyTab);
			this.MainTabs.Controls.Add(this.SshPublicKeyTab);
			this.MainTabs.Location = new System.Drawing.Point(12, 12);
			this.MainTabs.Name = "MainTabs";
			// Index 0 is the System Store tab. The constructor moves the selection to User Store
			// afterward.
			this.MainTabs.SelectedIndex = 0;
			this.MainTabs.Size = new System.Drawing.Size(588, 316);
			this.MainTabs.TabIndex = 7;
			// Every tab change runs this handler. It reloads the store list when a store tab is
			// shown and leaves the file and key tabs as they are.
			this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.MainTabs_SelectedIndexChanged);
			//
			// SystemStoreTab
			//
			this.SystemStoreTab.Controls.Add(this.SystemCertificatesGroup);
			this.SystemStoreTab.Controls.Add(this.SystemStoreGroup);
			this.SystemStoreTab.Location = new System.Drawing.Point(4, 22);
			this.SystemStoreTab.Name = "SystemStoreTab";
			this.SystemStoreTab.Size = new System.Drawing.Size(580, 290);
			this.SystemStoreTab.TabIndex = 0;
			this.SystemStoreTab.Text = "System Store";
			//
			// SystemCertificatesGroup
			//
			this.SystemCertificatesGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SystemCertificatesGroup.Controls.Add(this.SystemCertList);
			this.SystemCertificatesGroup.Location = new System.Drawing.Point(3, 55);
			this.SystemCertificatesGroup.Name = "SystemCertificatesGroup";
			this.SystemCertificatesGroup.Size = new System.Drawing.Size(574, 232);
			this.SystemCertificatesGroup.TabIndex = 1;
			this.SystemCertificatesGroup.TabStop = false;
			this.SystemCertificatesGroup.Text = "Certificates";
			//
			// SystemCertList
			//
			this.SystemCertList.AllowColumnReorder = true;
			this.SystemCertList.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SystemCertList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	 this.IssuedToHeader,
																	 this.IssuedByHeader,
																	 this.ExpirationHeader});
			this.SystemCertList.Location = new System.Drawing.Point(6, 19);
			this.SystemCertList.Name = "SystemCertList";
			// Only one row can be selected, the selection stays visible when focus moves to
			// another control, and a click anywhere on a row selects it. CertList_Click and
			// SelectEntryInList rely on there being at most one selected row.
			this.SystemCertList.MultiSelect = false;
			this.SystemCertList.HideSelection = false;
			this.SystemCertList.FullRowSelect = true;
			this.SystemCertList.Size = new System.Drawing.Size(562, 207);
			this.SystemCertList.TabIndex = 0;
			this.SystemCertList.View = System.Windows.Forms.View.Details;
			// One Click handler serves all three certificate lists. It takes the selected row's
			// Tag, so every row must carry a CertificateEntry in its Tag.
			this.SystemCertList.Click += new System.EventHandler(this.CertList_Click);
			//
			// issuedTo
			//
			this.IssuedToHeader.Text = "Issued To";
			this.IssuedToHeader.Width = 204;
			//
			// issuedBy
			//
			this.IssuedByHeader.Text = "Issued By";
			this.IssuedByHeader.Width = 204;
			//
			// expiration
			//
			this.ExpirationHeader.Text = "Expiration Date";
			this.ExpirationHeader.Width = 150;
			//
			// SystemStoreGroup
			//
			this.SystemStoreGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.SystemStoreGroup.Controls.Add(this.SystemStoreCombo);
			this.SystemStoreGroup.Location = new System.Drawing.Point(3, 3);
			this.SystemStoreGroup.Name = "SystemStoreGroup";
			this.SystemStoreGroup.Size = new System.Drawing.Size(574, 46);
			this.SystemStoreGroup.TabIndex = 0;
			this.SystemStoreGroup.TabStop = false;
			this.SystemStoreGroup.Text = "Store";
			//
			// SystemStoreCombo
			//
			this.SystemStoreCombo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.SystemStoreCombo.Location = new System.Drawing.Point(6, 19);
			this.SystemStoreCombo.Name = "SystemStoreCombo";
			this.SystemStoreCombo.Size = new System.Drawing.Size(562, 21);
			this.SystemStoreCombo.TabIndex = 0;
			// Choosing a machine store opens it and refills SystemCertList. LoadStoreList also
			// reaches this handler when it selects the first store.
			this.SystemStoreCombo.SelectedIndexChanged += new System.EventHandler(this.SystemStoreCombo_SelectedIndexChanged);
			//
			// UserStoreTab
			//
			this.UserStoreTab.Controls.Add(this.UserAccountGroup);
			this.UserStoreTab.Controls.Add(this.UserCertificatesGroup);
			this.UserStoreTab.Controls.Add(this.UserStoreGroup);
			this.UserStoreTab.Location = new System.Drawing.Point(4, 22);
			this.UserStoreTab.Name = "UserStoreTab";
			this.UserStoreTab.Size = new System.Drawing.Size(580, 290);
			this.UserStoreTab.TabIndex = 1;
			this.UserStoreTab.Text = "User Store";
			//
			// UserAccountGroup
			//
			this.UserAccountGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.UserAccountGroup.Controls.Add(this.CurrentUserLabel);
			this.UserAccountGroup.Controls.Add(this.ChangeUserBtn);
			this.UserAccountGroup.Location = new System.Drawing.Point(329, 3);
			this.UserAccountGroup.Name = "UserAccountGroup";
			this.UserAccountGroup.Size = new System.Drawing.Size(248, 46);
			this.UserAccountGroup.TabIndex = 1;
			this.UserAccountGroup.TabStop = false;
			this.UserAccountGroup.Text = "User Account";
			//
			// CurrentUserLabel
			//
			this.CurrentUserLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.CurrentUserLabel.Location = new System.Drawing.Point(6, 22);
			this.CurrentUserLabel.Name = "CurrentUserLabel";
			this.CurrentUserLabel.Size = new System.Drawing.Size(155, 18);
			this.CurrentUserLabel.TabIndex = 0;
			this.CurrentUserLabel.Text = "Current User";
			//
			// ChgUserBtn
			//
			this.ChangeUserBtn.Location = new System.Drawing.Point(167, 17);
			this.ChangeUserBtn.Name = "ChangeUserBtn";
			this.ChangeUserBtn.Size = new System.Drawing.Size(75, 23);
			this.ChangeUserBtn.TabIndex = 1;
			this.ChangeUserBtn.Text = "Change...";
			// Opens the account dialog. After a successful LogOn the user store list is reloaded.
			this.ChangeUserBtn.Click += new System.EventHandler(this.ChangeUserBtn_Click);
			//
			// UserCertificatesGroup
			//
			this.UserCertificatesGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.UserCertificatesGroup.Controls.Add(this.UserCertList);
			this.UserCertificatesGroup.Location = new System.Drawing.Point(3, 55);
			this.UserCertificatesGroup.Name = "UserCertificatesGroup";
			this.UserCertificatesGroup.Size = new System.Drawing.Size(574, 232);
			this.UserCertificatesGroup.TabIndex = 2;
			this.UserCertificatesGroup.TabStop = false;
			this.UserCertificatesGroup.Text = "Certificates";
			//
			// UserCertList
			//
			this.UserCertList.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.UserCertList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	 this.UserIssuedToHeader,
																	 this.UserIssuedByHeader,
																	 this.UserExpirationHeader});
			this.UserCertList.Location = new System.Drawing.Point(6, 19);
			this.UserCertList.Name = "UserCertList";
			this.UserCertList.MultiSelect = false;
			this.UserCertList.HideSelection = false;
			this.UserCertList.FullRowSelect = true;
			this.UserCertList.Size = new System.Drawing.Size(562, 207);
			this.UserCertList.TabIndex = 0;
			this.UserCertList.View = System.Windows.Forms.View.Details;
			this.UserCertList.Click += new System.EventHandler(this.CertList_Click);
			//
			// colIssuedTo
			//
			this.UserIssuedToHeader.Text = "Issued To";
			this.UserIssuedToHeader.Width = 204;
			//
			// colIssuedBy
			//
			this.UserIssuedByHeader.Text = "Issued By";
			this.UserIssuedByHeader.Width = 204;
			//
			// colExpiration
			//
			this.UserExpirationHeader.Text = "Expiration Date";
			this.UserExpirationHeader.Width = 150;
			//
			// UserStoreGroup
			//
			this.UserStoreGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.UserStoreGroup.Controls.Add(this.UserStoreCombo);
			this.UserStoreGroup.Location = new System.Drawing.Point(3, 3);
			this.UserStoreGroup.Name = "UserStoreGroup";
			this.UserStoreGroup.Size = new System.Drawing.Size(320, 46);
			this.UserStoreGroup.TabIndex = 0;
			this.UserStoreGroup.TabStop = false;
			this.UserStoreGroup.Text = "Store";
			//
			// UserStoreCombo
			//
			this.UserStoreCombo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.UserStoreCombo.Location = new System.Drawing.Point(6, 19);
			this.UserStoreCombo.Name = "UserStoreCombo";
			this.UserStoreCombo.Size = new System.Drawing.Size(308, 21);
			this.UserStoreCombo.TabIndex = 0;
			// Same pattern as the system store combo, but it opens location 0 and fills
			// UserCertList.
			this.UserStoreCombo.SelectedIndexChanged += new System.EventHandler(this.UserStoreCombo_SelectedIndexChanged);
			//
			// PfxTab
			//
			this.PfxTab.Controls.Add(this.PfxCertificatesGroup);
			this.PfxTab.Controls.Add(this.PfxFileGroup);
			this.PfxTab.Location = new System.Drawing.Point(4, 22);
			this.PfxTab.Name = "PfxTab";
			this.PfxTab.Size = new System.Drawing.Size(580, 290);
			this.PfxTab.TabIndex = 2;
			this.PfxTab.Text = "PFX File";
			//
			// PfxCertificatesGroup
			//
			this.PfxCertificatesGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PfxCertificatesGroup.Controls.Add(this.PfxCertList);
			this.PfxCertificatesGroup.Location = new System.Drawing.Point(3, 83);
			this.PfxCertificatesGroup.Name = "PfxCertificatesGroup";
			this.PfxCertificatesGroup.Size = new System.Drawing.Size(574, 204);
			this.PfxCertificatesGroup.TabIndex = 1;
			this.PfxCertificatesGroup.TabStop = false;
			this.PfxCertificatesGroup.Text = "Certificates";
			//
			// PfxCertList
			//
			this.PfxCertList.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PfxCertList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	 this.PfxIssuedToHeader,
																	 this.PfxIssuedByHeader,
																	 this.PfxExpirationHeader});
			this.PfxCertList.Location = new System.Drawing.Point(6, 19);
			this.PfxCertList.Name = "PfxCertList";
			this.PfxCertList.MultiSelect = false;
			this.PfxCertList.HideSelection = false;
			this.PfxCertList.FullRowSelect = true;
			this.PfxCertList.Size = new System.Drawing.Size(562, 179);
			this.PfxCertList.TabIndex = 0;
			this.PfxCertList.View = System.Windows.Forms.View.Details;
			this.PfxCertList.Click += new System.EventHandler(this.CertList_Click);
			//
			// pfxIssuedTo
			//
			this.PfxIssuedToHeader.Text = "Issued To";
			this.PfxIssuedToHeader.Width = 204;
			//
			// pfxIssuedBy
			//
			this.PfxIssuedByHeader.Text = "Issued By";
			this.PfxIssuedByHeader.Width = 204;
			//
			// pfxExpiration
			//
			this.PfxExpirationHeader.Text = "Expiration Date";
			this.PfxExpirationHeader.Width = 150;
			//
			// PfxFileGroup
			//
			this.PfxFileGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PfxFileGroup.Controls.Add(this.ShowPasswordCheckBox);
			this.PfxFileGroup.Controls.Add(this.PfxPasswordLabel);
			this.PfxFileGroup.Controls.Add(this.PfxPathText);
			this.PfxFileGroup.Controls.Add(this.PfxPasswordText);
			this.PfxFileGroup.Controls.Add(this.PfxOpenBtn);
			this.PfxFileGroup.Controls.Add(this.PfxLocationLabel);
			this.PfxFileGroup.Location = new System.Drawing.Point(3, 3);
			this.PfxFileGroup.Name = "PfxFileGroup";
			this.PfxFileGroup.Size = new System.Drawing.Size(574, 74);
			this.PfxFileGroup.TabIndex = 0;
			this.PfxFileGroup.TabStop = false;
			this.PfxFileGroup.Text = "PFX File";
			//
			// ShowPasswordCheckBox
			//
			this.ShowPasswordCheckBox.AutoSize = true;
			this.ShowPasswordCheckBox.Location = new System.Drawing.Point(466, 49);
			this.ShowPasswordCheckBox.Name = "ShowPasswordCheckBox";
			this.ShowPasswordCheckBox.Size = new System.Drawing.Size(102, 17);
			this.ShowPasswordCheckBox.TabIndex = 5;
			this.ShowPasswordCheckBox.Text = "Show Password";
			this.ShowPasswordCheckBox.UseVisualStyleBackColor = true;
			// The checkbox switches the mask on PfxPasswordText only. The PEM and PPK password
			// boxes stay masked.
			this.ShowPasswordCheckBox.CheckedChanged += new System.EventHandler(this.ShowPasswordCheckBox_CheckedChanged);
			//
			// PfxPasswordLabel
			//
			this.PfxPasswordLabel.Location = new System.Drawing.Point(6, 50);
			this.PfxPasswordLabel.Name = "PfxPasswordLabel";
			this.PfxPasswordLabel.Size = new System.Drawing.Size(120, 13);
			this.PfxPasswordLabel.TabIndex = 3;
			this.PfxPasswordLabel.Text = "Password (Optional):";
			//
			// PfxPathText
			//
			this.PfxPathText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PfxPathText.Location = new System.Drawing.Point(132, 18);
			this.PfxPathText.Name = "PfxPathText";
			this.PfxPathText.Size = new System.Drawing.Size(328, 20);
			this.PfxPathText.TabIndex = 1;
			//
			// PfxPasswordText
			//
			this.PfxPasswordText.Location = new System.Drawing.Point(132, 47);
			this.PfxPasswordText.Name = "PfxPasswordText";
			this.PfxPasswordText.Size = new System.Drawing.Size(328, 20);
			this.PfxPasswordText.TabIndex = 4;
			// The password is masked until ShowPasswordCheckBox is ticked.
			this.PfxPasswordText.UseSystemPasswordChar = true;
			//
			// PfxOpenBtn
			//
			this.PfxOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PfxOpenBtn.Location = new System.Drawing.Point(466, 16);
			this.PfxOpenBtn.Name = "PfxOpenBtn";
			this.PfxOpenBtn.Size = new System.Drawing.Size(75, 23);
			this.PfxOpenBtn.TabIndex = 2;
			this.PfxOpenBtn.Text = "Open";
			// This button is labelled Open but is handled by BrowseBtn_Click. For this sender that
			// handler shows a file dialog and then opens the chosen PFX file as a store, all in
			// one step.
			this.PfxOpenBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
			//
			// PfxLocationLabel
			//
			this.PfxLocationLabel.Location = new System.Drawing.Point(6, 21);
			this.PfxLocationLabel.Name = "PfxLocationLabel";
			this.PfxLocationLabel.Size = new System.Drawing.Size(120, 13);
			this.PfxLocationLabel.TabIndex = 0;
			this.PfxLocationLabel.Text = "PFX File Location:";
			//
			// PEMTab
			//
			this.PemTab.Controls.Add(this.PemFileGroup);
			this.PemTab.Controls.Add(this.PemKeyGroup);
			this.PemTab.Location = new System.Drawing.Point(4, 22);
			this.PemTab.Name = "PemTab";
			this.PemTab.Size = new System.Drawing.Size(580, 290);
			this.PemTab.TabIndex = 3;
			this.PemTab.Text = "PEM";
			//
			// PemFileGroup
			//
			this.PemFileGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PemFileGroup.Controls.Add(this.PemPasswordLabel);
			this.PemFileGroup.Controls.Add(this.PemPasswordText);
			this.PemFileGroup.Controls.Add(this.PemLocationLabel);
			this.PemFileGroup.Controls.Add(this.PemOpenBtn);
			this.PemFileGroup.Controls.Add(this.PemPathText);
			this.PemFileGroup.Controls.Add(this.PemBrowseBtn);
			this.PemFileGroup.Location = new System.Drawing.Point(3, 3);
			this.PemFileGroup.Name = "PemFileGroup";
			this.PemFileGroup.Size = new System.Drawing.Size(574, 74);
			this.PemFileGroup.TabIndex = 0;
			this.PemFileGroup.TabStop = false;
			this.PemFileGroup.Text = "PEM File";
			//
			// PasswordLabel
			//
			this.PemPasswordLabel.Location = new System.Drawing.Point(6, 50);
			this.PemPasswordLabel.Name = "PemPasswordLabel";
			this.PemPasswordLabel.Size = new System.Drawing.Size(120, 13);
			this.PemPasswordLabel.TabIndex = 3;
			this.PemPasswordLabel.Text = "Password (Optional):";
			//
			// PemPasswordText
			//
			this.PemPasswordText.Location = new System.Drawing.Point(132, 47);
			this.PemPasswordText.Name = "PemPasswordText";
			this.PemPasswordText.Size = new System.Drawing.Size(200, 20);
			this.PemPasswordText.TabIndex = 4;
			this.PemPasswordText.UseSystemPasswordChar = true;
			//
			// FileLabel
			//
			this.PemLocationLabel.Location = new System.Drawing.Point(6, 21);
			this.PemLocationLabel.Name = "PemLocationLabel";
			this.PemLocationLabel.Size = new System.Drawing.Size(120, 13);
			this.PemLocationLabel.TabIndex = 0;
			this.PemLocationLabel.Text = "PEM File Location:";
			//
			// bPEMOpen
			//
			this.PemOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PemOpenBtn.Location = new System.Drawing.Point(493, 45);
			this.PemOpenBtn.Name = "bPEMOpen";
			this.PemOpenBtn.Size = new System.Drawing.Size(75, 23);
			this.PemOpenBtn.TabIndex = 5;
			this.PemOpenBtn.Text = "Open";
			// PEM Open builds an entry from the path and password boxes in OpenBtn_Click. PEM
			// Browse only fills the path box.
			this.PemOpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
			//
			// pemFileTB
			//
			this.PemPathText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PemPathText.Location = new System.Drawing.Point(132, 18);
			this.PemPathText.Name = "PemPathText";
			this.PemPathText.Size = new System.Drawing.Size(355, 20);
			this.PemPathText.TabIndex = 1;
			//
			// bPEMBrowse
			//
			this.PemBrowseBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PemBrowseBtn.Location = new System.Drawing.Point(493, 16);
			this.PemBrowseBtn.Name = "bPEMBrowse";
			this.PemBrowseBtn.Size = new System.Drawing.Size(75, 23);
			this.PemBrowseBtn.TabIndex = 2;
			this.PemBrowseBtn.Text = "Browse...";
			// The browse buttons share BrowseBtn_Click. For every sender except PfxOpenBtn it only
			// writes the chosen path into the matching text box.
			this.PemBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
			//
			// PemKeyGroup
			//
			this.PemKeyGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PemKeyGroup.Controls.Add(this.PemKeyText);
			this.PemKeyGroup.Location = new System.Drawing.Point(3, 83);
			this.PemKeyGroup.Name = "PemKeyGroup";
			this.PemKeyGroup.Size = new System.Drawing.Size(574, 204);
			this.PemKeyGroup.TabIndex = 1;
			this.PemKeyGroup.TabStop = false;
			this.PemKeyGroup.Text = "PEM-Encoded Key";
			//
			// pemCert
			//
			this.PemKeyText.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// A fixed-width font keeps the lines of the encoded key aligned in the multiline box.
			this.PemKeyText.Font = new System.Drawing.Font("Courier New", 8.25f);
			this.PemKeyText.Location = new System.Drawing.Point(6, 19);
			// Multiline together with both scrollbars lets long key lines show without wrapping.
			this.PemKeyText.Multiline = true;
			this.PemKeyText.Name = "PemKeyText";
			this.PemKeyText.ScrollBars = ScrollBars.Both;
			this.PemKeyText.Size = new System.Drawing.Size(562, 179);
			this.PemKeyText.TabIndex = 0;
			//
			// PPKTab
			//
			this.PpkTab.Controls.Add(this.PpkFileGroup);
			this.PpkTab.Controls.Add(this.PpkKeyGroup);
			this.PpkTab.Location = new System.Drawing.Point(4, 22);
			this.PpkTab.Name = "PpkTab";
			this.PpkTab.Size = new System.Drawing.Size(580, 290);
			this.PpkTab.TabIndex = 3;
			this.PpkTab.Text = "PPK";
			//
			// PpkFileGroup
			//
			this.PpkFileGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PpkFileGroup.Controls.Add(this.PpkPasswordLabel);
			this.PpkFileGroup.Controls.Add(this.PpkPasswordText);
			this.PpkFileGroup.Controls.Add(this.PpkLocationLabel);
			this.PpkFileGroup.Controls.Add(this.PpkOpenBtn);
			this.PpkFileGroup.Controls.Add(this.PpkPathText);
			this.PpkFileGroup.Controls.Add(this.PpkBrowseBtn);
			this.PpkFileGroup.Location = new System.Drawing.Point(3, 3);
			this.PpkFileGroup.Name = "PpkFileGroup";
			this.PpkFileGroup.Size = new System.Drawing.Size(574, 74);
			this.PpkFileGroup.TabIndex = 0;
			this.PpkFileGroup.TabStop = false;
			this.PpkFileGroup.Text = "PPK File";
			//
			// PasswordLabel
			//
			this.PpkPasswordLabel.Location = new System.Drawing.Point(6, 50);
			this.PpkPasswordLabel.Name = "PpkPasswordLabel";
			this.PpkPasswordLabel.Size = new System.Drawing.Size(120, 13);
			this.PpkPasswordLabel.TabIndex = 3;
			this.PpkPasswordLabel.Text = "Password (Optional):";
			//
			// PpkPasswordText
			//
			this.PpkPasswordText.Location = new System.Drawing.Point(132, 47);
			this.PpkPasswordText.Name = "PpkPasswordText";
			this.PpkPasswordText.Size = new System.Drawing.Size(200, 20);
			this.PpkPasswordText.TabIndex = 4;
			this.PpkPasswordText.UseSystemPasswordChar = true;
			//
			// FileLabel
			//
			this.PpkLocationLabel.Location = new System.Drawing.Point(6, 21);
			this.PpkLocationLabel.Name = "PpkLocationLabel";
			this.PpkLocationLabel.Size = new System.Drawing.Size(120, 13);
			this.PpkLocationLabel.TabIndex = 0;
			this.PpkLocationLabel.Text = "PPK File Location:";
			//
			// bPPKOpen
			//
			this.PpkOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PpkOpenBtn.Location = new System.Drawing.Point(493, 45);
			this.PpkOpenBtn.Name = "bPPKOpen";
			this.PpkOpenBtn.Size = new System.Drawing.Size(75, 23);
			this.PpkOpenBtn.TabIndex = 5;
			this.PpkOpenBtn.Text = "Open";
			this.PpkOpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
			//
			// keyPPKFileTextBox
			//
			this.PpkPathText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PpkPathText.Location = new System.Drawing.Point(132, 18);
			this.PpkPathText.Name = "PpkPathText";
			this.PpkPathText.Size = new System.Drawing.Size(355, 20);
			this.PpkPathText.TabIndex = 1;
			//
			// bPPKBrowse
			//
			this.PpkBrowseBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PpkBrowseBtn.Location = new System.Drawing.Point(493, 16);
			this.PpkBrowseBtn.Name = "bPPKBrowse";
			this.PpkBrowseBtn.Size = new System.Drawing.Size(75, 23);
			this.PpkBrowseBtn.TabIndex = 2;
			this.PpkBrowseBtn.Text = "Browse...";
			this.PpkBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
			//
			// PpkKeyGroup
			//
			this.PpkKeyGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PpkKeyGroup.Controls.Add(this.PpkKeyText);
			this.PpkKeyGroup.Location = new System.Drawing.Point(3, 83);
			this.PpkKeyGroup.Name = "PpkKeyGroup";
			this.PpkKeyGroup.Size = new System.Drawing.Size(574, 204);
			this.PpkKeyGroup.TabIndex = 1;
			this.PpkKeyGroup.TabStop = false;
			this.PpkKeyGroup.Text = "PEM-Encoded Key";
			//
			// PpkKeyText
			//
			this.PpkKeyText.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PpkKeyText.Font = new System.Drawing.Font("Courier New", 8.25f);
			this.PpkKeyText.Location = new System.Drawing.Point(6, 19);
			this.PpkKeyText.Multiline = true;
			this.PpkKeyText.Name = "PpkKeyText";
			this.PpkKeyText.ScrollBars = ScrollBars.Both;
			this.PpkKeyText.Size = new System.Drawing.Size(562, 179);
			this.PpkKeyText.TabIndex = 0;
			//
			// tPubKey
			//
			this.PublicKeyTab.Controls.Add(this.PublicKeyDataGroup);
			this.PublicKeyTab.Controls.Add(this.PublicKeyGroup);
			this.PublicKeyTab.Location = new System.Drawing.Point(4, 22);
			this.PublicKeyTab.Name = "PublicKeyTab";
			this.PublicKeyTab.Size = new System.Drawing.Size(580, 290);
			this.PublicKeyTab.TabIndex = 4;
			this.PublicKeyTab.Text = "Public Key / Certificate";
			//
			// PublicKeyDataGroup
			//
			this.PublicKeyDataGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PublicKeyDataGroup.Controls.Add(this.PublicKeyDataText);
			this.PublicKeyDataGroup.Location = new System.Drawing.Point(3, 55);
			this.PublicKeyDataGroup.Name = "PublicKeyDataGroup";
			this.PublicKeyDataGroup.Size = new System.Drawing.Size(574, 232);
			this.PublicKeyDataGroup.TabIndex = 1;
			this.PublicKeyDataGroup.TabStop = false;
			this.PublicKeyDataGroup.Text = "Public Key Data";
			//
			// pubKeyString
			//
			this.PublicKeyDataText.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.PublicKeyDataText.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PublicKeyDataText.Location = new System.Drawing.Point(6, 19);
			this.PublicKeyDataText.Multiline = true;
			this.PublicKeyDataText.Name = "PublicKeyDataText";
			this.PublicKeyDataText.ScrollBars = ScrollBars.Both;
			this.PublicKeyDataText.Size = new System.Drawing.Size(562, 207);
			this.PublicKeyDataText.TabIndex = 0;
			// ModifiedChanged fires when the Modified flag changes in either direction. The
			// handler acts only while Modified is true, so the reset to false in
			// ShowPublicKeyEntry does not start a second parse.
			this.PublicKeyDataText.ModifiedChanged += new System.EventHandler(this.PublicKeyDataText_ModifiedChanged);
			//
			// PublicKeyGroup
			//
			this.PublicKeyGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PublicKeyGroup.Controls.Add(this.PublicKeyOpenBtn);
			this.PublicKeyGroup.Controls.Add(this.PublicKeyPathText);
			this.PublicKeyGroup.Controls.Add(this.PublicKeyBrowseBtn);
			this.PublicKeyGroup.Location = new System.Drawing.Point(3, 3);
			this.PublicKeyGroup.Name = "PublicKeyGroup";
			this.PublicKeyGroup.Size = new System.Drawing.Size(574, 46);
			this.PublicKeyGroup.TabIndex = 0;
			this.PublicKeyGroup.TabStop = false;
			this.PublicKeyGroup.Text = "Public Key";
			//
			// bfbrOpen
			//
			this.PublicKeyOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PublicKeyOpenBtn.Location = new System.Drawing.Point(493, 17);
			this.PublicKeyOpenBtn.Name = "PublicKeyOpenBtn";
			this.PublicKeyOpenBtn.Size = new System.Drawing.Size(75, 23);
			this.PublicKeyOpenBtn.TabIndex = 2;
			this.PublicKeyOpenBtn.Text = "Open";
			this.PublicKeyOpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
			//
			// pubKeyFilePathTxt
			//
			this.PublicKeyPathText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.PublicKeyPathText.Location = new System.Drawing.Point(6, 19);
			this.PublicKeyPathText.Name = "PublicKeyPathText";
			this.PublicKeyPathText.Size = new System.Drawing.Size(400, 20);
			this.PublicKeyPathText.TabIndex = 0;

			//
			// PubKeyBrowseBtn
			//
			this.PublicKeyBrowseBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.PublicKeyBrowseBtn.Location = new System.Drawing.Point(412, 17);
			this.PublicKeyBrowseBtn.Name = "PublicKeyBrowseBtn";
			this.PublicKeyBrowseBtn.Size = new System.Drawing.Size(75, 23);
			this.PublicKeyBrowseBtn.TabIndex = 1;
			this.PublicKeyBrowseBtn.Text = "Browse...";
			this.PublicKeyBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
			//
			// SSHPubKeyTab
			//
			this.SshPublicKeyTab.Controls.Add(this.SshKeyGroup);
			this.SshPublicKeyTab.Controls.Add(this.SshKeyDataGroup);
			this.SshPublicKeyTab.Location = new System.Drawing.Point(4, 22);
			this.SshPublicKeyTab.Name = "SshPublicKeyTab";
			this.SshPublicKeyTab.Size = new System.Drawing.Size(580, 290);
			this.SshPublicKeyTab.TabIndex = 5;
			this.SshPublicKeyTab.Text = "SSH Public Key";
			//
			// SshKeyDataGroup
			//
			this.SshKeyDataGroup.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SshKeyDataGroup.Controls.Add(this.SshKeyDataText);
			this.SshKeyDataGroup.Location = new System.Drawing.Point(3, 55);
			this.SshKeyDataGroup.Name = "SshKeyDataGroup";
			this.SshKeyDataGroup.Size = new System.Drawing.Size(574, 232);
			this.SshKeyDataGroup.TabIndex = 1;
			this.SshKeyDataGroup.TabStop = false;
			this.SshKeyDataGroup.Text = "SSH Public Key Data";
			//
			// sshPubKeyString
			//
			this.SshKeyDataText.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SshKeyDataText.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SshKeyDataText.Location = new System.Drawing.Point(6, 19);
			this.SshKeyDataText.Multiline = true;
			this.SshKeyDataText.Name = "SshKeyDataText";
			this.SshKeyDataText.ScrollBars = ScrollBars.Both;
			this.SshKeyDataText.Size = new System.Drawing.Size(562, 207);
			this.SshKeyDataText.TabIndex = 0;
			// Uses the same Modified guard as the public key box. ShowSshKeyEntry clears the flag
			// after the box is rewritten.
			this.SshKeyDataText.ModifiedChanged += new System.EventHandler(this.SshKeyDataText_ModifiedChanged);
			//
			// SshKeyGroup
			//
			this.SshKeyGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.SshKeyGroup.Controls.Add(this.SshOpenBtn);
			this.SshKeyGroup.Controls.Add(this.SshPathText);
			this.SshKeyGroup.Controls.Add(this.SshBrowseBtn);
			this.SshKeyGroup.Location = new System.Drawing.Point(3, 3);
			this.SshKeyGroup.Name = "SshKeyGroup";
			this.SshKeyGroup.Size = new System.Drawing.Size(574, 46);
			this.SshKeyGroup.TabIndex = 0;
			this.SshKeyGroup.TabStop = false;
			this.SshKeyGroup.Text = "SSH Public Key";
			//
			// sshPubKeyOpen
			//
			this.SshOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.SshOpenBtn.Location = new System.Drawing.Point(493, 17);
			this.SshOpenBtn.Name = "SshOpenBtn";
			this.SshOpenBtn.Size = new System.Drawing.Size(75, 23);
			this.SshOpenBtn.TabIndex = 2;
			this.SshOpenBtn.Text = "Open";
			this.SshOpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
			//
			// sshPubKeyPathTxt
			//
			this.SshPathText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.SshPathText.Location = new System.Drawing.Point(6, 19);
			this.SshPathText.Name = "SshPathText";
			this.SshPathText.Size = new System.Drawing.Size(400, 20);
			this.SshPathText.TabIndex = 0;
			//
			// SSHPubKeyBrowseBtn
			//
			this.SshBrowseBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.SshBrowseBtn.Location = new System.Drawing.Point(412, 17);
			this.SshBrowseBtn.Name = "SshBrowseBtn";
			this.SshBrowseBtn.Size = new System.Drawing.Size(75, 23);
			this.SshBrowseBtn.TabIndex = 1;
			this.SshBrowseBtn.Text = "Browse...";
			this.SshBrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
			//
			// CertificateSelectorForm
			//
			this.AcceptButton = this.OkBtn;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(612, 369);
			this.Controls.Add(this.MainTabs);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.ClearBtn);
			this.Controls.Add(this.CancelBtn);
			// The border is fixed, and the form is centered over the owner passed to ShowDialog.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CertificateSelectorForm";
			// CenterParent positions the form relative to the window that shows it.
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a Public Key or Certificate";

			// ResumeLayout(false) lifts the suspension without an immediate pass. The
			// PerformLayout calls that follow run a layout only on the groups that hold text boxes
			// and buttons.
			this.MainTabs.ResumeLayout(false);
			this.UserStoreTab.ResumeLayout(false);
			this.UserAccountGroup.ResumeLayout(false);
			this.UserCertificatesGroup.ResumeLayout(false);
			this.UserStoreGroup.ResumeLayout(false);
			this.SystemStoreTab.ResumeLayout(false);
			this.SystemCertificatesGroup.ResumeLayout(false);
			this.SystemStoreGroup.ResumeLayout(false);
			this.PfxTab.ResumeLayout(false);
			this.PfxCertificatesGroup.ResumeLayout(false);
			this.PfxFileGroup.ResumeLayout(false);
			// A layout pass is forced on each file group so its controls are arranged at their
			// final sizes.
			this.PfxFileGroup.PerformLayout();
			this.PemTab.ResumeLayout(false);
			this.PemFileGroup.ResumeLayout(false);
			this.PemFileGroup.PerformLayout();
			this.PemKeyGroup.ResumeLayout(false);
			this.PemKeyGroup.PerformLayout();
			this.PpkTab.ResumeLayout(false);
			this.PpkFileGroup.ResumeLayout(false);
			this.PpkFileGroup.PerformLayout();
			this.PpkKeyGroup.ResumeLayout(false);
			this.PpkKeyGroup.PerformLayout();
			this.PublicKeyTab.ResumeLayout(false);
			this.PublicKeyDataGroup.ResumeLayout(false);
			this.PublicKeyDataGroup.PerformLayout();
			this.PublicKeyGroup.ResumeLayout(false);
			this.PublicKeyGroup.PerformLayout();
			this.SshPublicKeyTab.ResumeLayout(false);
			this.SshKeyDataGroup.ResumeLayout(false);
			this.SshKeyDataGroup.PerformLayout();
			this.SshKeyGroup.ResumeLayout(false);
			this.SshKeyGroup.PerformLayout();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Drops the current choice. The selection is cleared in all three lists at once, because
		/// the choice may have come from any of them.
		/// </summary>
		private void ClearBtn_Click(object sender, System.EventArgs e)
		{
			// Only the selection in the lists is reset here. Rows, path boxes, password boxes and
			// key text on the other tabs keep their contents.
			SystemCertList.SelectedItems.Clear();
			UserCertList.SelectedItems.Clear();
			PfxCertList.SelectedItems.Clear();
			// With currentEntry null, SelectedEntry returns null until another entry is chosen.
			currentEntry = null;

			ClearBtn.Enabled = false;
		}

		/// <summary>
		/// Runs on every tab change, and is also called directly with null arguments by the
		/// constructor and by the SelectedEntry setter.
		/// </summary>
		private void MainTabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// In the designer, no manager calls are made and the buttons are left unchanged.
			if (this.DesignMode)
				return;

			// OK is disabled on every tab change, but currentEntry is kept. For store tabs, the
			// reload that follows re-enables OK when its first store lists any certificate.
			OkBtn.Enabled = false;

			// Only the two store tabs need work here. The file and key tabs load their data only
			// when a button is clicked or text changes.
			if (MainTabs.SelectedTab == SystemStoreTab)
			{
				LoadStoreList(1, SystemStoreCombo);
			}
			else if (MainTabs.SelectedTab == UserStoreTab)
			{
				// The user tab also refreshes the account label, so the label and the store list
				// come from the same reload.
				LoadUserStores();
			}
		}


		/// <summary>
		/// Refreshes the account label and the user store list. It is called on entering the User
		/// Store tab and after a user change.
		/// </summary>
		private void LoadUserStores()
		{
			string name = System.Environment.UserDomainName;
			string user = System.Environment.UserName;

			if (name.Length > 0) CurrentUserLabel.Text = name + @"\" + user;
			else CurrentUserLabel.Text = user;
			// Location 0 lists the user's stores into UserStoreCombo.
			LoadStoreList(0, UserStoreCombo);

		}

		/// <summary>
		/// Fills combo w with store names for location 0 (user) or 1 (machine). The names come back
		/// through FireStoreList while the list call runs. Any other location sets the store type
		/// but lists nothing, which leaves the combo empty.
		/// </summary>
		private void LoadStoreList(int location, ComboBox w)
		{
			// The buffer is emptied first so names left from an earlier listing cannot mix with
			// the new ones.
			storeNames.Clear();
			w.Items.Clear();

			// The store type is set on the manager before the listing. This type stays on the
			// manager afterward, until OpenStore sets it again.
			this.certificateManager.SetStoreType(location);

			// Case 0 lists user stores and case 1 lists machine stores. These are the same two
			// location values that OpenStore receives from the two combo handlers.
			switch (location)
			{
				case 0:
					certificateManager.ListUserStores();
					break;
				case 1:
					certificateManager.ListMachineStores();
					break;
			}

			string cur;
			// Names are copied in the order FireStoreList received them, so the combo keeps the
			// manager's order.
			for (System.Collections.IEnumerator enumerator = storeNames.GetEnumerator();enumerator.MoveNext();)
			{
				cur = (string)enumerator.Current;
				w.Items.Add(cur);
			}

			// The combo was just emptied, so selecting index 0 is a change. It runs the combo's
			// SelectedIndexChanged handler, which opens the first store and fills the certificate
			// list. When no store names arrived, nothing is opened and the certificate list is not
			// touched.
			if (w.Items.Count > 0)
				w.SelectedIndex = 0;

			storeNames.Clear();
		}

		/// <summary>
		/// Parses text typed or pasted into the Public Key Data box and makes it the current entry.
		/// </summary>
		private void PublicKeyDataText_ModifiedChanged(object sender, System.EventArgs e)
		{
			// Only edits made since the last ShowPublicKeyEntry call are handled. When
			// ShowPublicKeyEntry resets the flag, the event fires again, and this test ignores
			// that second call.
			if (PublicKeyDataText.Modified)
			{
				try
				{
					String pem = PublicKeyDataText.Text;
					// An empty box clears the choice. ShowPublicKeyEntry(null) disables OK and
					// Clear and sets currentEntry to null.
					if (pem.Length == 0)
					{
						ShowPublicKeyEntry(null);
					}
					else
					{
						// Pasted text is passed through EncodingHelper.ToBytes before the entry is
						// built. The entry is then shown back using the text formed from GetStore or
						// GetEncoded, so the box may be reformatted.
						ShowPublicKeyEntry(new CertificateEntry(EncodingHelper.ToBytes(pem)));
					}
				}
				catch (Exception ex)
				{
					// When parsing fails, only a message is shown. currentEntry, the buttons and
					// the box text stay as they were.
					MessageBox.Show(this, ex.Message, "Error Parsing Public Key Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Shows a public key entry on its tab and makes it the current choice. A null argument
		/// drops the choice. It is called from pasted data, from OpenBtn_Click and from
		/// SelectedEntry.
		/// </summary>
		private void ShowPublicKeyEntry(CertificateEntry cert)
		{
			// Null leaves both text boxes as they are and only turns off the buttons.
			if (cert == null)
			{
				ClearBtn.Enabled = OkBtn.Enabled = false;
			}
			else
			{
				// Entries of type 8 carry a path in GetStore and the key data in GetEncoded. Other
				// types shown here carry the data itself in GetStore and have no path.
				if (cert.GetStoreType() == 8)
				{
					PublicKeyPathText.Text = EncodingHelper.ToText(cert.GetStore());
					PublicKeyDataText.Text = EncodingHelper.ToText(cert.GetEncoded());
				}
				else
				{
					PublicKeyPathText.Text = "";
					PublicKeyDataText.Text = EncodingHelper.ToText(cert.GetStore());
				}
				// Both buttons are turned on once the entry's text has been written, so OK is
				// offered only for an entry that was displayed without error.
				ClearBtn.Enabled = OkBtn.Enabled = true;
			}
			// The flag is reset after the text boxes are rewritten, so later typing raises
			// ModifiedChanged again.
			PublicKeyDataText.Modified = false;
			// The entry is stored whether it is null or not, so this one line both sets and clears
			// the choice.
			currentEntry = cert;
		}

		/// <summary>
		/// Takes the clicked row of any of the three certificate lists as the new choice and passes
		/// it to the manager.
		/// </summary>
		private void CertList_Click(object sender, System.EventArgs e)
		{
			// Only a ListView sender is handled. The cast below depends on this check.
			if (!(sender is ListView))
				return;

			ListView obj = (ListView)sender;
			// A click that leaves no row selected changes nothing, so the earlier choice and the
			// button state remain.
			if (obj.SelectedItems.Count > 0)
			{
				// Tag holds the CertificateEntry that PopulateCertificateList attached to the row.
				// That entry carries the store type, store and password that were in effect when
				// the list was built.
				this.currentEntry = (CertificateEntry)obj.SelectedItems[0].Tag;
				// The manager is given the chosen entry as well, so its certificate is set to the
				// row the user clicked.
				this.certificateManager.SetCertificate(this.currentEntry);
				this.ClearBtn.Enabled = this.OkBtn.Enabled = true;
			}
		}

		private void UserStoreCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The user store tab always opens location 0 with an empty subject. The store name is
			// converted by EncodingHelper.ToBytes before it reaches the manager.
			this.OpenStore(0, (string)((ComboBox)sender).SelectedItem, "");
			// Listing must come after OpenStore, because FireCertList builds each entry from the
			// store settings OpenStore has just applied.
			this.PopulateCertificateList(this.UserCertList);
		}

		/// <summary>
		/// Same flow as the user store handler, but with location 1 and SystemCertList.
		/// </summary>
		private void SystemStoreCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty string is passed as the third argument, so the store is opened with an
			// empty store password.
			this.OpenStore(1, (string)((ComboBox)sender).SelectedItem, "");
			this.PopulateCertificateList(this.SystemCertList);
		}

		/// <summary>
		/// Applies one store to the manager in a fixed order: type, then password, then store. The
		/// third parameter is passed to SetStorePassword. The store tabs pass an empty string, and
		/// the PFX paths pass the password. Any exception from these calls goes to the caller;
		/// BrowseBtn_Click relies on this to decide whether to ask for a PFX password.
		/// </summary>
		private void OpenStore(int category, string store, string subject)
		{
			// The store type is set first, so the later calls apply to the right kind of store: 0
			// for user stores, 1 for machine stores, 2 for a PFX file.
			this.certificateManager.SetStoreType(category);
			this.certificateManager.SetStorePassword(subject);
			// The store name or file path reaches the manager as bytes from
			// EncodingHelper.ToBytes.
			this.certificateManager.SetStore(EncodingHelper.ToBytes(store));
		}

		/// <summary>
		/// Rebuilds one certificate list from the store the manager has open, then selects the
		/// first row. For example, a store that reports three certificates gives three rows, the
		/// first row is selected, and currentEntry becomes an entry with that row's subject.
		/// </summary>
		private void PopulateCertificateList(ListView list)
		{
			// clear the list
			list.Items.Clear();
			// The list gets focus before rows are added. SelectEntryInList focuses it again before
			// it selects a row.
			list.Focus();
			// certificateEntries is only a staging buffer for one ListStoreCertificates call.
			// FireCertList appends to it, and it is emptied before and after each use.
			certificateEntries.Clear();

			//populate local list of CertificateEntry
			certificateManager.ListStoreCertificates();

			//populate ListView from local list
			for (System.Collections.IEnumerator enumerator = certificateEntries.GetEnumerator();enumerator.MoveNext();)
			{
				// Each entry was built by FireCertList during the listing call just made. With
				// privateKeyOnly set, certificates without a private key never reach this buffer.
				CertificateEntry certificate = (CertificateEntry)enumerator.Current;
				ListViewItem item = new ListViewItem();
				item.Text = certificate.GetSubject();
				item.SubItems.Add(certificate.GetIssuer());
				// A date that does not match FormatExpirationDate's pattern throws here. The
				// exception leaves the list holding only the rows added before it.
				item.SubItems.Add((FormatExpirationDate(certificate.GetExpirationDate())));
				// The entry goes in the row's Tag, so CertList_Click and SelectEntryInList can get
				// it back from the row without a separate lookup.
				item.Tag = certificate;
				list.Items.Add(item);
			}
			certificateEntries.Clear();

			// An empty store leaves no selection, and currentEntry keeps whatever it held before.
			if (list.Items.Count > 0)
			{
				// The first row is chosen by default, so opening a store that has certificates
				// enables OK at once.
				this.SelectEntryInList(list, (CertificateEntry)list.Items[0].Tag);
			}
		}

		/// <summary>
		/// Selects the row or rows whose subject equals that of c, and makes the matching entry
		/// current. c does not have to be one of the Tag objects. The SelectedEntry setter uses
		/// this to re-select an entry after its list has been rebuilt.
		/// </summary>
		private void SelectEntryInList(ListView list, CertificateEntry c)
		{
			// The old selection is cleared first, so only rows that match remain selected
			// afterward.
			list.SelectedItems.Clear();
			list.Focus();

			for (System.Collections.IEnumerator enumerator = list.Items.GetEnumerator();enumerator.MoveNext();)
			{
				ListViewItem item = (ListViewItem)enumerator.Current;
				CertificateEntry listCert = (CertificateEntry)item.Tag;
				// Rows are matched by comparing GetSubject values, the text shown in the Issued To column.
				// Every matching row is selected, and currentEntry ends up as the last match. If
				// nothing matches, the selection stays empty and currentEntry is not changed.
				if (EncodingHelper.TextEquals(c.GetSubject(), listCert.GetSubject()))
				{
					// Both Selected and Focused are set, so the matching row is highlighted and
					// also carries the keyboard focus within the list.
					item.Selected = true;
					item.Focused = true;
					this.currentEntry = listCert;
					this.ClearBtn.Enabled = this.OkBtn.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Shows a file dialog for the button that was clicked and writes the path into the
		/// matching text box. Any sender that is not listed, including PemBrowseBtn, falls through
		/// to the PEM branch.
		/// </summary>
		private void BrowseBtn_Click(object src, System.EventArgs evt)
		{
			//Browse buttons
			if (src == this.PfxOpenBtn)
			{
				// The store is opened only when the user confirms a file. Cancelling the dialog
				// leaves the PFX list as it was.
				if (this.BrowseForFile(PfxPathText, "PFX Files (*.pfx;*.p12)|*.pfx;*.p12"))
				{
					try
					{
						// The first attempt uses whatever is in the password box, which may be
						// empty.
						this.OpenStore(2, PfxPathText.Text, PfxPasswordText.Text);
						this.PopulateCertificateList(PfxCertList);
					}
					catch (System.Exception)
					{
						// Any exception from opening or listing leads to the password prompt, not
						// only a failure caused by the password.
						this.PromptForPfxPassword();
					}
				}
			}
			else if (src == this.PublicKeyBrowseBtn)
			{
				// For the public key and SSH tabs, browsing only fills the path. The data is read
				// when their Open button is clicked.
				this.BrowseForFile(PublicKeyPathText, "Certificate Files (*.cer;*.der)|*.cer;*.der");
			}
			else if (src == this.SshBrowseBtn)
			{
				this.BrowseForFile(SshPathText, "SSH Public Key Files (*)|*");
			}
			else if (src == this.PpkBrowseBtn)
			{
				this.BrowseForFile(PpkPathText, "PuTTY Private Key Files (*.ppk)|*.ppk");
			}
			else //PEM
			{
				// The PEM filter depends on the mode. Private key mode offers .pem and .priv
				// files, and the full mode lists public key files first and private key files
				// second.
				if (privateKeyOnly)
				{
					this.BrowseForFile(PemPathText, "Private Key Files (*.pem;*.priv)|*.pem;*.priv");
				}
				else
				{
					this.BrowseForFile(PemPathText, "Public Key Files (*.pem;*.pub)|*.pem;*.pub|Private Key Files (*.priv)|*.priv");
				}
			}
		}


		/// <summary>
		/// Asks for the PFX password again and again, retrying the open until it succeeds or the
		/// user cancels. A password that works is then copied into PfxPasswordText.
		/// </summary>
		private void PromptForPfxPassword()
		{
			// One dialog instance is reused for every attempt and disposed once the loop ends.
			PasswordPromptDialog store = new PasswordPromptDialog();

			bool success = false;

			// Each failed attempt shows the dialog again. The loop ends only on success or on a
			// result other than OK.
			while (!success)
			{
				try
				{
					// The path comes from PfxPathText as set by BrowseForFile. Only the password
					// changes between attempts.
					if (System.Windows.Forms.DialogResult.OK == store.ShowDialog(this))
					{
						this.OpenStore(2, PfxPathText.Text, store.GetPassword());
						this.PopulateCertificateList(PfxCertList);
						success = true;
					}
					else
					{
						// Cancelling leaves success false, so the password box is not changed and
						// the list keeps whatever the failed attempt left in it.
						break;
					}
				}
				catch
				{
					// Every exception is caught here without a message, so the user sees only the
					// prompt again.
					success = false;
				}
			}

			// On success, PfxPasswordText holds the password that opened the file, which keeps it
			// in step with the entries just listed.
			if (success) PfxPasswordText.Text = store.GetPassword();
			// Dispose runs whether the loop ended in success or in a cancel.
			store.Dispose();
		}

		/// <summary>
		/// Runs the shared open-file dialog and writes the chosen path into tb. It returns true
		/// only when the user confirms, and tb is left alone otherwise.
		/// </summary>
		private bool BrowseForFile(System.Windows.Forms.TextBox tb, string filter)
		{
			// An All Files choice is added after the given filter. For example, the PFX filter
			// becomes the PFX entry followed by All Files, two choices in the dropdown, with the
			// caller's entry selected first.
			OpenFileDlg.Filter = filter + "|All Files (*.*)|*.*";

			// The dialog is shown without an owner window. Its Filter and FileName carry over from
			// one call to the next, because OpenFileDlg is shared.
			if (OpenFileDlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen path replaces whatever tb held, including a path the user typed.
				tb.Text = OpenFileDlg.FileName;
				return true;
			}
			return false;

		}

		/// <summary>
		/// Shows a PEM entry's path, password and key text and makes it the current choice. The
		/// argument is dereferenced without a null check, so both callers pass a non-null entry.
		/// Exceptions from the getters go to the caller's handler.
		/// </summary>
		private void ShowPemEntry(CertificateEntry cert)
		{
			// The path is read back from the entry, so when OpenBtn_Click built the entry from
			// these same boxes, the box shows the entry's view of the path.
			PemPathText.Text = EncodingHelper.ToText(cert.GetStore());
			// The password box shows the entry's store password, which for an entry from
			// OpenBtn_Click is the text that was typed.
			PemPasswordText.Text = cert.GetStorePassword();
			PemKeyText.Text = cert.GetPrivateKey();
			// If GetEncoded holds further text, it is appended below GetPrivateKey on its own
			// line. When GetEncoded is empty, only GetPrivateKey is shown.
			string secondPass = EncodingHelper.ToText(cert.GetEncoded());
			// A non-empty encoded part adds a CRLF and the extra text. For example, key text K
			// plus encoded text E shows as K, a line break, then E.
			if (secondPass.Length > 0)
			{
				PemKeyText.Text += "\r\n" + secondPass;
			}
			// currentEntry is set only after every text box has been filled. If a getter throws
			// partway, the earlier choice stays current.
			this.currentEntry = cert;
			ClearBtn.Enabled = OkBtn.Enabled = true;
		}

		/// <summary>
		/// The PPK counterpart of ShowPemEntry, with the same order of steps and the same handling
		/// of the encoded part, applied to the PPK boxes.
		/// </summary>
		private void ShowPpkEntry(CertificateEntry cert)
		{
			PpkPathText.Text = EncodingHelper.ToText(cert.GetStore());
			PpkPasswordText.Text = cert.GetStorePassword();
			// The private key text comes first; any encoded part follows on a new line, as on the
			// PEM tab.
			PpkKeyText.Text = cert.GetPrivateKey();
			string secondPass = EncodingHelper.ToText(cert.GetEncoded());
			if (secondPass.Length > 0)
			{
				PpkKeyText.Text += "\r\n" + secondPass;
			}
			// As on the PEM tab, the choice changes only after all three boxes have been filled.
			this.currentEntry = cert;
			ClearBtn.Enabled = OkBtn.Enabled = true;
		}

		/// <summary>
		/// Builds an SSH key entry from text typed or pasted into the SSH data box. An empty box
		/// clears the choice.
		/// </summary>
		private void SshKeyDataText_ModifiedChanged(object sender, System.EventArgs e)
		{
			String pem;

			// The Modified guard works as on the public key tab. ShowSshKeyEntry resets the flag,
			// and this test ignores the event that reset raises.
			if (SshKeyDataText.Modified)
			{
				try
				{
					pem = SshKeyDataText.Text;
					// An empty box disables OK and Clear and clears currentEntry through
					// ShowSshKeyEntry(null).
					if (pem.Length == 0)
					{
						ShowSshKeyEntry(null);
					}
					else
					{
						// Pasted data is given store type 10 with an empty password and "*" as the
						// subject. SelectedEntry maps type 10 back to the SSH tab.
						ShowSshKeyEntry(new CertificateEntry(10, EncodingHelper.ToBytes(pem), "", "*"));
					}
				}
				catch (Exception e2)
				{
					// If parsing fails, the message names the SSH data, and the earlier choice and
					// buttons stay as they were.
					MessageBox.Show(this, e2.Message, "Error Parsing SSH Public Key Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Shows an SSH key entry's encoded data and makes it the current choice. Null drops the
		/// choice and disables the buttons.
		/// </summary>
		private void ShowSshKeyEntry(CertificateEntry cert)
		{
			if (cert != null)
			{
				// The box shows the encoded form taken from the entry, not the text that was
				// typed, so pasted data may appear reformatted.
				SshKeyDataText.Text = EncodingHelper.ToText(cert.GetEncoded());
				ClearBtn.Enabled = OkBtn.Enabled = true;
			}
			else
			{
				ClearBtn.Enabled = OkBtn.Enabled = false;
			}
			// The flag is cleared after the text is set, so later edits raise ModifiedChanged
			// again.
			SshKeyDataText.Modified = false;
			this.currentEntry = cert;
		}


		/// <summary>
		/// Loads a key or certificate from the path typed on the PEM, PPK, Public Key or SSH tab,
		/// then shows it. One catch covers all four branches and reports the error without changing
		/// the earlier choice.
		/// </summary>
		private void OpenBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (sender == this.PemOpenBtn)
				{
					// PEM files are opened as store type 6, with the typed password and "*" as the
					// subject.
					this.ShowPemEntry(new CertificateEntry(6, PemPathText.Text, PemPasswordText.Text, "*"));
				}
				else if (sender == this.PpkOpenBtn)
				{
					// PPK files use store type 14. SelectedEntry maps that type back to the PPK
					// tab.
					this.ShowPpkEntry(new CertificateEntry(14, PpkPathText.Text, PpkPasswordText.Text, "*"));
				}
				else if (sender == this.PublicKeyOpenBtn)
				{
					// This branch uses the single-string constructor with the path.
					// ShowPublicKeyEntry then chooses between its two display layouts by the store
					// type that constructor produced.
					this.ShowPublicKeyEntry(new CertificateEntry(this.PublicKeyPathText.Text));
				}
				else if (sender == this.SshOpenBtn)
				{
					// SSH key files are opened as type 13, while pasted SSH data uses type 10.
					// Both types map to the SSH tab in SelectedEntry.
					this.ShowSshKeyEntry(new CertificateEntry(13, SshPathText.Text, "", "*"));
				}
			}
			catch (Exception ex)
			{
				// The same message title covers all four file types, and only the exception's
				// message is shown.
				System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error Opening File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Switches the account used for the user stores. The new user's stores are loaded only
		/// after LogOn returns without an error.
		/// </summary>
		private void ChangeUserBtn_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				UserChangeDialog dialog = new UserChangeDialog();
				// The form's Resources value is handed to the dialog before the dialog is shown.
				dialog.ApplyResources(Resources);
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					// The user name and password come straight from the dialog. If LogOn fails,
					// the catch below logs off and reports the error.
					this.userAccountManager.LogOn(dialog.GetUserName(), dialog.GetPassword());
					this.LoadUserStores();
				}
			}
			catch (Exception ex)
			{
				// On any failure during the change, LogOff is called on the account manager before the
				// error is shown.
				this.userAccountManager.LogOff();
				// The message box appears after LogOff, so the account manager has already been
				// reset while the user reads the error.
				System.Windows.Forms.MessageBox.Show(this, ex.Message, "Failed User Change", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Switches the PFX password box between masked and plain text.
		/// </summary>
		private void ShowPasswordCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (sender == this.ShowPasswordCheckBox)
			{
				// A ticked box shows the password as plain text, and an unticked box masks it.
				this.PfxPasswordText.UseSystemPasswordChar = !this.ShowPasswordCheckBox.Checked;
			}
		}


		/// <summary>
		/// Gets the form's resource manager.
		/// </summary>
		public System.Resources.ResourceManager Resources
		{
			// Returns resourceManager as it is. ChangeUserBtn_Click is the only reader in this
			// class.
			get { return this.resourceManager; }
		}

		/// <summary>
		/// Gets the current choice. Setting it restores an entry into the dialog in two steps:
		/// first the tab for its store type is shown and reloaded, then the entry is shown or
		/// selected on that tab. Any error in either step is shown in a message box and not thrown.
		/// </summary>
		protected CertificateEntry SelectedEntry
		{
			// May return null when nothing is chosen, or after Clear or an empty data box.
			get { return this.currentEntry; }
			set
			{
				try
				{
					// Null means no entry to restore. The System Store tab is shown instead, and
					// no entry is selected.
					if (value != null)
					{
						// The store type picks the tab: 0 user, 1 system, 2 PFX, 6 PEM, 14 PPK, 8
						// or 9 public key, 10 or 13 SSH. Any other type leaves the current tab
						// selected.
						switch (value.GetStoreType())
						{
							case 0:
								MainTabs.SelectedTab = UserStoreTab;
								break;
							case 1:
								MainTabs.SelectedTab = SystemStoreTab;
								break;
							case 2:
								MainTabs.SelectedTab = PfxTab;
								break;
							case 6:
								MainTabs.SelectedTab = PemTab;
								break;
							case 14:
								MainTabs.SelectedTab = PpkTab;
								break;
							case 8:
							case 9:
								MainTabs.SelectedTab = PublicKeyTab;
								break;
							case 10:
							case 13:
								MainTabs.SelectedTab = SshPublicKeyTab;
								break;
						}
					}
					else
					{
						// With a null value the System Store tab is loaded, so its first store's
						// first row becomes current if that store lists any certificate.
						MainTabs.SelectedTab = SystemStoreTab;
					}

					// The tab handler runs even if the tab did not change, so the store lists are
					// rebuilt before any entry is selected. On a store tab this also opens the
					// first store and selects its first row.
					this.MainTabs_SelectedIndexChanged(null, null);

					// The second switch uses the same type values as the first, so each entry is
					// shown on the tab that was just selected.
					if (value != null)
					{
						switch (value.GetStoreType())
						{
							case 0:
								SelectEntryInList(UserCertList, value);
								break;
							case 1:
								SelectEntryInList(SystemCertList, value);
								break;
							case 2:
								// The PFX path and password are read from the entry, so the file
								// is opened again with the same credentials it was listed with.
								PfxPathText.Text = EncodingHelper.ToText(value.GetStore());
								PfxPasswordText.Text = value.GetStorePassword();
								// The PFX file is opened and listed anew because the PFX tab keeps
								// no list of its own between uses.
								this.OpenStore(2, PfxPathText.Text, PfxPasswordText.Text);
								PopulateCertificateList(PfxCertList);
								// For store types, the rows searched are those of the store the
								// tab reload opened. For example, for type 1 with subject S,
								// machine stores are listed, the first one opens with its first
								// row selected, and rows with subject S are then selected. If none
								// match, the selection is empty and currentEntry keeps the first
								// row's entry.
								SelectEntryInList(PfxCertList, value);
								break;
							case 6:
								ShowPemEntry(value);
								break;
							case 14:
								ShowPpkEntry(value);
								break;
							case 8:
							case 9:
								ShowPublicKeyEntry(value);
								break;
							case 10:
							case 13:
								ShowSshKeyEntry(value);
								break;
						}
					}
				}
				catch (Exception ex)
				{
					// The title names a reload. Any exception from the tab reload or from showing
					// the entry ends up here.
					System.Windows.Forms.MessageBox.Show(this, ex.Message, "Error Reloading Certificate", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// FormatExpirationDate reads the month name in the invariant culture, so parsing does not
		/// depend on the user's regional settings. Its output still uses the current culture.
		/// </summary>
		private static System.IFormatProvider invariantCulture = System.Globalization.CultureInfo.InvariantCulture;

		void ICertificateEvents.FireCertChain(byte[] certEncoded, string certSubject, string certIssuer, string certSerialNumber, int trustStatus, int trustInfo)
		{
		}

		/// <summary>
		/// Turns each certificate the manager reports into a CertificateEntry in
		/// certificateEntries. PopulateCertificateList reads that buffer once ListStoreCertificates
		/// returns.
		/// </summary>
		void ICertificateEvents.FireCertList(byte[] certEncoded, string certSubject, string certIssuer, string certSerialNumber, bool hasPrivateKey)
		{
			// In private key mode, certificates reported without a private key are skipped, so
			// they never appear as rows. For example, a store reporting three certificates of
			// which one has a private key shows a single row.
			if (privateKeyOnly && !hasPrivateKey) return;

			// Called once for every certificate the manager reports while ListStoreCertificates
			// runs. The entry is built from the manager's current store type, store and store
			// password, so OpenStore must set them before ListStoreCertificates is called. Only
			// the subject comes from the callback arguments.
			certificateEntries.Add(new CertificateEntry(certificateManager.GetStoreType(), certificateManager.GetStore(), certificateManager.GetStorePassword(), certSubject));
		}

		void ICertificateEvents.FireKeyList(string keyName, int keyType, string algorithm, int keyLength)
		{
		}
		void ICertificateEvents.FireError(int errorCode, string description)
		{
		}
		void ICertificateEvents.FireStoreList(string store)
		{
			// Store names arrive through this callback while ListUserStores or ListMachineStores
			// runs. LoadStoreList reads storeNames right after that call, so it only sees the
			// names added during the call.
			this.storeNames.Add(store);
		}
	}
}
