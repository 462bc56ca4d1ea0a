/*
 * Runs the dialog that links an eBay account to the program. When first shown, it fetches a
 * sign-in session ID and checks any token already on the account. After that, two buttons drive
 * the flow: Authenticate opens the user's chosen browser at a sign-in page, and Confirm retrieves
 * and verifies the result once the user has signed in there. Program.Sandbox picks the branch:
 * when set, the OAuth path through Authenticator is used and a shipping-address tab is shown and
 * validated; otherwise the session-ID and FetchToken path is used. Save closes the dialog with OK
 * and is turned on by a verified token and, in the sandbox branch, by the address validation
 * events.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using sylaRix.Prefs;
using sylaRix.Properties;
using System.Linq;
using sylaRix.Auth;
using sylaRix.Grid;
using sylaRix.Intl;
using sylaRix.Network;
using sylaRix.Purchasing.OrderApi;
using sylaRix.Search;
using sylaRix.Tools;
using sylaRix.Add;
using NLog;

namespace sylaRix
{
    public class FormAuth : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Token for the non-sandbox branch. Empty means there is none, and GetTokenDetails then
        /// reports Not authenticated.
        /// </summary>
        private string _token = "";
        /// <summary>
        /// Fetched in FormAuth_Shown. The sign-in URL and FetchToken must both use this same value.
        /// </summary>
        string _sessionID;

        /// <summary>
        /// One context shared by the session, token, status and user calls. GetTokenDetails writes
        /// the current token into its credential.
        /// </summary>
        private readonly ApiContext _apiContext;
        /// <summary>
        /// The account the caller reads after the dialog closes. ConfirmOAuth replaces this object
        /// with the authenticator's account.
        /// </summary>
        public EbayAccount EbayAccount;
        /// <summary>
        /// Drives the OAuth branch and holds the account whose shipping address is loaded and
        /// saved.
        /// </summary>
        private readonly Authenticator _authenticator;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private FormAssistant formAssistant1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private SimpleButton btnSaveAuthToken;
        private SimpleButton btnConfirmAuth;
        private SimpleButton btnEbayDoAuth;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl lblValSessionStatus;
        private LabelControl lblStatusCurrent;
        private ComboBoxEdit boxEbaySite;
        private HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraTab.XtraTabControl tabShippingAndBrowser;
        private DevExpress.XtraTab.XtraTabPage tabPageBrowser;
        private GroupControl groupControl1;
        private LabelControl labelControl7;
        private LabelControl labelControl5;
        private HyperlinkLabelControl lblBrowserHelp;
        private SimpleButton btnChooseDefBrowser;
        private LabelControl lblValBrowser;
        private DevExpress.XtraTab.XtraTabPage tabPageShippingOptions;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtFullName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private TextEdit txtCountry;
        private TextEdit txtAddressLine2;
        private TextEdit txtAddressLine1;
        private TextEdit txtState;
        private TextEdit txtCity;
        private TextEdit txtPostalCode;
        private TextEdit txtPhone;
        private LayoutControlItem lciFullName;
        private LayoutControlItem lciCountry;
        private LayoutControlItem lciAddressLine2;
        private LayoutControlItem lciAddressLine1;
        private LayoutControlItem lciCity;
        private LayoutControlItem lciPhone;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem lciPostalCode;
        private LayoutControlItem lciState;

        /// <summary>
        /// A null ebayAccount starts a new account with _token left empty. No eBay call is made
        /// here; network work waits for the Shown event.
        /// </summary>
        public FormAuth(EbayAccount ebayAccount, Authenticator authenticator)
        {
            InitializeComponent();

            _authenticator = authenticator;

            _apiContext = ConnectionConfig.GetAuthenticatedApiContext();
            _sessionID = "";
            if (ebayAccount == null)
                EbayAccount = new EbayAccount();
            else
            {
                // Seeding _token lets FormAuth_Shown check an existing account's token without a
                // new sign-in.
                _token = ebayAccount.TokenPo;
                EbayAccount = ebayAccount;
                if (!string.IsNullOrEmpty(ebayAccount.BrowserName))
                    lblValBrowser.Text = ebayAccount.BrowserName;
            }

            if (Program.Sandbox)
            {
                // Reads from the authenticator's account, not from ebayAccount. With no address
                // there, the fields keep their designer values.
                LoadShippingAddress();
                // Validate the loaded address so the Save button
                // reflects the actual control state.
                dxValidationProvider1.Validate();
            }
        }

        private void FormAuth_Load(object sender, EventArgs e)
        {
            // The combo keeps its designer text "Select" until the user picks a site; the
            // Authenticate handlers test for that text.
            boxEbaySite.Properties.Items.AddRange(CountryProvider.GetEbaySiteNameList());
            tabPageShippingOptions.PageVisible = Program.Sandbox;
        }

        private void FormAuth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape closes the form from any focused
            // control. Closing this way skips BtnClose, so the address is not saved.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Runs after the form is visible so the status labels can show progress during the network
        /// calls. The outer catch keeps exceptions from escaping this async void handler.
        /// </summary>
        private async void FormAuth_Shown(object sender, EventArgs e)
        {
            try
            {
                lblValSessionStatus.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                lblStatusCurrent.Text = En_US.FormAuth_FormAuth_Shown_Verifying_token_status___;
                lblValSessionStatus.Text = En_US.FormAuth_FormAuth_Shown_Establishing_connection_with_eBay_server___;

                System.Exception sessionEx = null;
                var gsc = new GetSessionIDCall(_apiContext);
                try
                {
                    // GetSessionID blocks, so it runs on a worker thread. The await resumes on the
                    // UI thread before any label is touched.
                    _sessionID = await Task.Run(() => gsc.GetSessionID(_apiContext.RuName));
                }
                catch (System.Exception ex)
                {
                    // The eBay token-session call can hiccup (transient HTTP/SOAP failure);
                    // retry once instead of treating one failed call as a permanent error.
                    sessionEx = ex;
                    Form1.Log.Info(ex, "Session ID fetch failed (attempt 1) - retrying");
                }

                // An ID counts as usable only if its length is strictly between 10 and 300, so 11
                // to 299 characters pass. An empty or 10-character ID triggers the one retry
                // below, as does an exception.
                if (string.IsNullOrEmpty(_sessionID) || !(_sessionID.Length > 10 && _sessionID.Length < 300))
                {
                    try
                    {
                        _sessionID = await Task.Run(() => gsc.GetSessionID(_apiContext.RuName));
                    }
                    catch (System.Exception ex)
                    {
                        sessionEx = ex;
                        Form1.Log.Info(ex, "Session ID fetch failed (attempt 2)");
                    }
                }

                // The same length test decides whether to warn. sessionEx holds the most recent
                // exception if either attempt threw, so the log carries it.
                if (string.IsNullOrEmpty(_sessionID) || !(_sessionID.Length > 10 && _sessionID.Length < 300))
                {
                    XtraMessageBox.Show(this, En_US.Cant_get_session_id_for_ebay_auth);
                    if (sessionEx != null) Form1.Log.Error(sessionEx, "Exception: unable to obtain eBay session ID");
                    else Form1.Log.Error("Exception: unable to obtain eBay session ID");
                }

                // The token check runs even without a session ID, so an existing valid token can
                // still enable Save.
                lblStatusCurrent.Text = await GetTokenDetails();

                // Only an empty ID returns here, with Authenticate still disabled. Any non-empty
                // ID goes on to enable it.
                if (string.IsNullOrEmpty(_sessionID))
                {
                    lblValSessionStatus.Text = En_US.FormAuth_FormAuth_Shown_Connection_failed__Couldn_t_fetch_session_ID_;
                    return;
                }

                lblValSessionStatus.Text = En_US.FormAuth_FormAuth_Shown_Connection_established_;
                lblValSessionStatus.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                btnEbayDoAuth.Enabled = true;
                btnEbayDoAuth.Font = new System.Drawing.Font(btnEbayDoAuth.Font.FontFamily, btnEbayDoAuth.Font.Size, System.Drawing.FontStyle.Bold);

                // In the sandbox branch, the authenticator's user name, when present, overwrites
                // the token text written by GetTokenDetails.
                if (Program.Sandbox && !string.IsNullOrEmpty(_authenticator.GetEBayAccount()?.UserName))
                {
                    lblStatusCurrent.Text = "User: " + _authenticator.GetEBayAccount()?.UserName;
                }
            }
            catch (System.Exception ex)
            {
                ExM.privonixExceptionHandler("FormAuth_Shown: ", ex);
            }
        }

        private void btnEbayDoAuth_Click(object sender, EventArgs e)
        {
            // Both branches need a real site choice, because the sign-in target depends on the
            // selected site.
            if (boxEbaySite.Text == "Select")
            {
                XtraMessageBox.Show(this, En_US.FormAuth_btnEbayDoAuth_Click_Please__choose_your_eBay_website);
                return;
            }

            if (Program.Sandbox)
            {
                OAuthStart();
                return;
            }
            AuthNAuthStart();
        }

        private void OAuthStart()
        {
            try
            {
                EBaySite ebaySite = CountryProvider.GetEbaySite(boxEbaySite.Text);
                string url = Authenticator.GetOAuthUrl(ebaySite);

                GUI.Browser.LaunchBrowser(EbayAccount?.BrowserPath,url);

                // Moving bold and enabled from Authenticate to Confirm advances the user to the
                // second step. Authenticate stays disabled afterward.
                btnConfirmAuth.Enabled = true;
                btnConfirmAuth.Font = new System.Drawing.Font(btnConfirmAuth.Font.FontFamily, btnConfirmAuth.Font.Size,
                    System.Drawing.FontStyle.Bold);
                btnEbayDoAuth.Enabled = false;
                btnEbayDoAuth.Font = new System.Drawing.Font(btnEbayDoAuth.Font.FontFamily, btnEbayDoAuth.Font.Size,
                    System.Drawing.FontStyle.Regular);
            }
            catch (System.Exception ex)
            {
                ExM.privonixExceptionHandler("btnEbayDoAuth_Click: ", ex);
            }
        }

        /// <summary>
        /// Finishes the sandbox branch. It asks the authenticator to complete OAuth and checks the
        /// token, then adopts the authenticator's account. It names that account after the user ID
        /// fetched with the OAuth token for the selected site.
        /// </summary>
        private async Task ConfirmOAuth()
        {
            try
            {
                // Disabled and relabelled while the calls run. Every path out of this method
                // restores the button.
                btnConfirmAuth.Enabled = false;
                btnConfirmAuth.Text = "Confirming...";
                // Called on the UI thread without await, so the form waits until it returns.
                _authenticator.ConfirmOAuth();

                if (!_authenticator.IsOAuthTokenValid())
                {
                    XtraMessageBox.Show(this, En_US.FormAuth_btnEbayAuthConfirm_Click_2);
                    Form1.Log.Error("Exception: OAuth token validation failed");
                    btnConfirmAuth.Enabled = true;
                    btnConfirmAuth.Text = "Confirm";
                    return;
                }

                // From here, browser edits made through EbayAccount land on the object the
                // authenticator holds.
                EbayAccount = _authenticator.GetEBayAccount();
                var ebay = CountryProvider.GetEbaySite(boxEbaySite.Text);
                var apiService = new ApiService(ConnectionConfig.GetApiContextPlaceOffer(ebay.SiteCode, _authenticator.GetOAuthUserToken()));

                var user = await apiService.GetUser();

                // A missing user or user ID keeps the previous UserName.
                if (user?.UserID != null) EbayAccount.UserName = user.UserID;
                lblStatusCurrent.Text = @"User:  " + EbayAccount.UserName;
                // Fills only an empty browser name, so a name already on the account wins over the
                // label.
                if (string.IsNullOrEmpty(EbayAccount.BrowserName))
                {
                    EbayAccount.BrowserName = lblValBrowser.Text;
                }
                // Save is enabled here only if the six not-blank rules pass. Otherwise the
                // validation events keep Save off until the fields are completed.
                if (dxValidationProvider1.Validate())
                    btnSaveAuthToken.Enabled = true;
                btnConfirmAuth.Enabled = true;
                btnSaveAuthToken.Font = new System.Drawing.Font(btnSaveAuthToken.Font.FontFamily, btnSaveAuthToken.Font.Size, System.Drawing.FontStyle.Bold);
                btnConfirmAuth.Font = new System.Drawing.Font(btnConfirmAuth.Font.FontFamily, btnConfirmAuth.Font.Size, System.Drawing.FontStyle.Regular);
                // When all seven editable address fields are empty, they get fixed sample values.
                // Setting them fires ValidateOnTextChange, which re-runs validation.
                if (string.IsNullOrEmpty(lciAddressLine1.Control.Text) &&
                    string.IsNullOrEmpty(lciAddressLine2.Control.Text) &&
                    string.IsNullOrEmpty(lciCity.Control.Text) && string.IsNullOrEmpty(lciPostalCode.Control.Text) &&
                    string.IsNullOrEmpty(lciPhone.Control.Text) &&
                    string.IsNullOrEmpty(lciFullName.Control.Text) &&
                    string.IsNullOrEmpty(lciState.Control.Text))
                {
                    lciAddressLine1.Control.Text = @"Street one";
                    lciAddressLine2.Control.Text = @"Street two";
                    lciCity.Control.Text = @"New York";
                    lciPostalCode.Control.Text = @"10001";
                    lciPhone.Control.Text = @"617 555 1212";
                    lciFullName.Control.Text = @"John Doe";
                    lciState.Control.Text = @"New York";
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and shown, then execution falls through to reset Confirm
                // below.
                Form1.Log.Error(ex, "Exception:{0}", ex.Message);
                XtraMessageBox.Show(this, "Authentication response:\r\n" + ex.Message);
            }
            // Runs after success and after a caught exception alike.
            btnConfirmAuth.Enabled = true;
            btnConfirmAuth.Text = "Confirm";
        }

        private void AuthNAuthStart()
        {
            try
            {
                if (boxEbaySite.Text == "Select")
                {
                    XtraMessageBox.Show(this, En_US.FormAuth_btnEbayDoAuth_Click_Please__choose_your_eBay_website);
                    return;
                }
                var ebay = CountryProvider.GetEbaySite(boxEbaySite.Text);

                // An unknown site name returns without feedback and leaves the buttons as they
                // were.
                if (ebay == null) return;
                // The sign-in host is the site's Domain with a signin prefix. The RuName and the
                // URL-encoded session ID from FormAuth_Shown are appended; FetchToken later
                // exchanges that same _sessionID.
                var url = "https://signin." + ebay.Domain + "/ws/eBayISAPI.dll?SignIn&runame=" + _apiContext.RuName + "&SessID=" + WebUtility.UrlEncode(_sessionID);

                GUI.Browser.LaunchBrowser(EbayAccount?.BrowserPath,url);

                btnConfirmAuth.Enabled = true;
                btnConfirmAuth.Font = new System.Drawing.Font(btnConfirmAuth.Font.FontFamily, btnConfirmAuth.Font.Size,
                    System.Drawing.FontStyle.Bold);
                btnEbayDoAuth.Enabled = false;
                btnEbayDoAuth.Font = new System.Drawing.Font(btnEbayDoAuth.Font.FontFamily, btnEbayDoAuth.Font.Size,
                    System.Drawing.FontStyle.Regular);
            }
            catch (System.Exception ex)
            {
                ExM.privonixExceptionHandler("btnEbayDoAuth_Click: ", ex);
            }
        }

        private async void btnEbayAuthConfirm_Click(object sender, EventArgs e)
        {
            // A test instance has no eBay tokens, so the call can only fail, which
            // is worse than not being able to sign in at all.
            if (TestInstance.Active)
            {
                XtraMessageBox.Show(this,
                    "A test instance does not sign in to eBay: its accounts have no tokens, so nothing it does reaches an eBay account.",
                    TestInstance.Title("sylaRix"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // In the sandbox branch, confirmation checks the OAuth result; otherwise a token is
            // fetched for the session ID.
            if (Program.Sandbox)
            {
                await ConfirmOAuth();
                return;
            }
            
            await ConfirmAuthNAuth();
        }

        private async Task ConfirmAuthNAuth()
        {
            if (TestInstance.Active) return;   // test instance: no eBay account to confirm
            try
            {
                // Without a session ID there is no signed-in session to exchange for a token.
                if (string.IsNullOrEmpty(_sessionID))
                {
                    XtraMessageBox.Show(this, En_US.FormAuth_btnEbayAuthConfirm_Click_);
                    return;
                }

                btnConfirmAuth.Enabled = false;
                btnConfirmAuth.Text = "Confirming...";
                // FetchToken runs on the UI thread and exchanges the session the user signed into
                // for a token.
                var ftc = new FetchTokenCall(_apiContext);
                _token = ftc.FetchToken(_sessionID);
                if (!string.IsNullOrEmpty(_token))
                {
                    EbayAccount.TokenPo = _token;
                    
                }
                else
                {
                    // Clearing _token makes GetTokenDetails below report Not authenticated.
                    XtraMessageBox.Show(this, En_US.FormAuth_btnEbayAuthConfirm_Click_2);
                    Form1.Log.Error("Exception: failed to fetch eBay auth token");
                    _token = "";
                }

                // GetTokenDetails verifies the token and turns Save on when the token is Active.
                lblStatusCurrent.Text = await GetTokenDetails();
                
                if (string.IsNullOrEmpty(EbayAccount.BrowserName))
                {
                    EbayAccount.BrowserName = lblValBrowser.Text;
                }
            }
            catch (System.Exception ex)
            {
                // The classifier returns a message only for a token encryption failure. That case
                // logs the OS as WineEnvironment describes it, plus the runtime version and the
                // stack, then shows the message and resets Confirm.
                var encryptionFailure = EbayErrorClassifier.GetTokenEncryptionFailureMessage(ex);
                if (encryptionFailure != null)
                {
                    Form1.Log.Error("Token encryption failed: 0xC10000BB; OS={0}; runtime={1}; stack={2}",
                        WineEnvironment.Describe(Environment.OSVersion.ToString()),
                        Environment.Version, ex.StackTrace);
                    XtraMessageBox.Show(this, encryptionFailure, "eBay account");
                    btnConfirmAuth.Enabled = true;
                    btnConfirmAuth.Text = "Confirm";
                    return;
                }

                // An unfinished browser sign-in is logged at Info rather than Error. The user
                // still sees the response message.
                if (EbayErrorClassifier.IsAuthFlowIncomplete(ex))
                    Form1.Log.Info("FetchToken: user has not completed the eBay sign-in flow yet");
                else
                    Form1.Log.Error(ex, "Exception:{0}", ex.Message);
                XtraMessageBox.Show(this, "Authentication response:\r\n" + ex.Message);
            }
            btnConfirmAuth.Enabled = true;
            btnConfirmAuth.Text = "Confirm";
        }

        /// <summary>
        /// Shared by FormAuth_Shown and ConfirmAuthNAuth. With a token in _token, it points the
        /// shared ApiContext at it, checks its status and builds the status text. With no token, or
        /// on any exception, it returns Not authenticated and leaves Save as it was.
        /// </summary>
        private async Task<string> GetTokenDetails()
        {
            try
            {
                if (!string.IsNullOrEmpty(_token))
                {
                    _apiContext.ApiCredential.eBayToken = _token;
                    var getTokenStatus = new GetTokenStatusCall(_apiContext);
                    // GetTokenStatus blocks the UI thread; only GetUser is moved to a worker.
                    var tsStatus = getTokenStatus.GetTokenStatus();
                    if (tsStatus.Status == TokenStatusCodeType.Active)
                    {
                        var getUser = new GetUserCall(_apiContext);
                        UserType user;
                        try
                        {
                            user = await Task.Run(() => getUser.GetUser());
                        }
                        catch (System.Exception ex)
                        {
                            // Shown on the UI thread after the await; the outer catch then reports
                            // the token as not authenticated, so Save stays disabled.
                            XtraMessageBox.Show(this, ex.Message);
                            throw;
                        }
                        // TokenPo is set only after the user call succeeds. If that call fails,
                        // the outer catch leaves the account's token as it was.
                        EbayAccount.TokenPo = _token;

                        if (user?.UserID != null) EbayAccount.UserName = user.UserID;
                        btnSaveAuthToken.Enabled = true;
                        btnSaveAuthToken.Font = new System.Drawing.Font(btnSaveAuthToken.Font.FontFamily,
                            btnSaveAuthToken.Font.Size, System.Drawing.FontStyle.Bold);
                        // Once the token is Active, Confirm is turned off, since Save is the next
                        // step.
                        btnConfirmAuth.Enabled = false;
                        btnConfirmAuth.Font = new System.Drawing.Font(btnConfirmAuth.Font.FontFamily,
                            btnConfirmAuth.Font.Size, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        // Any other status keeps Confirm usable so a new token can be fetched.
                        btnConfirmAuth.Enabled = true;
                    }

                    // Builds three lines for the vertically auto-sizing label: user and status,
                    // the expiration as year, full month name and day, and a prompt. A null
                    // expiration prints DateTime.MinValue.
                    return @"User:  " + EbayAccount.UserName + "\nToken is " + tsStatus.Status +
                           @". Expiration: " + tsStatus.ExpirationTime.GetValueOrDefault().ToString("yyyy MMMM dd") +
                           "\nClick Save button";
                }

                return @"Not authenticated";
            }
            catch (System.Exception ex)
            {
                Form1.Log.Error(ex, "Exception:{0}", ex.Message);
                return @"Not authenticated";
            }
        }

        private void btnChooseBrowser_Click(object sender, EventArgs e)
        {
            // On macOS a list of installed browsers replaces the .exe file picker.
            if (WineEnvironment.IsMac)
            {
                ChooseMacBrowser();
                return;
            }

            // Clearing FileName stops the dialog from opening with the designer's placeholder name
            // or the last pick.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string path = openFileDialog1.FileName;
                    // A path that does not exist leaves the label and the account unchanged.
                    if (System.IO.File.Exists(path))
                    {
                        string? newBrowserName = System.IO.Path.GetFileNameWithoutExtension(path);
                        if (newBrowserName != null)
                        {
                            // Capitalises the first letter and wraps the name in angle brackets,
                            // so a file named firefox.exe becomes <Firefox>. A file named just
                            // .exe gives an empty name, and Substring then throws into the catch
                            // below.
                            string result = @"<" + newBrowserName.Substring(0, 1).ToUpper() +
                                            newBrowserName.Substring(1, newBrowserName.Length - 1) + ">";
                            lblValBrowser.Text = result;
                            EbayAccount.BrowserName = result;
                            // The stored path is what LaunchBrowser receives when either branch
                            // opens the sign-in page.
                            EbayAccount.BrowserPath = path;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ExM.privonixExceptionHandler("btnChooseBrowser_Click: ", ex);
                }
            }
        }

        // macOS replacement for the Windows .exe file picker. Lists the installed
        // browsers plus a default-browser entry; selecting one fills in the same
        // label and path fields the Windows picker uses.
        private void ChooseMacBrowser()
        {
            try
            {
                var browsers = GUI.MacBrowsers.FindInstalled();

                // With text editing disabled, only listed entries can be picked. The default entry
                // is listed first.
                var options = new ComboBoxEdit();
                options.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                options.Properties.Items.Add(GUI.MacBrowsers.DefaultChoice);
                options.Properties.Items.AddRange(browsers.ToArray());

                var args = new XtraInputBoxArgs();
                args.Caption = "Browser";
                args.Prompt = "Open this account's eBay pages in:";
                args.Editor = options;
                // Preselects the entry that CurrentChoice matches to the account's current
                // BrowserPath.
                args.DefaultResponse = GUI.MacBrowsers.CurrentChoice(browsers, EbayAccount.BrowserPath);
                args.DefaultButtonIndex = 0;

                // Any result that is not a MacBrowser returns without changing the label or the
                // account.
                if (XtraInputBox.Show(args) is not GUI.MacBrowser chosen) return;
                lblValBrowser.Text = GUI.MacBrowsers.Label(chosen.Name);
                EbayAccount.BrowserName = lblValBrowser.Text;
                EbayAccount.BrowserPath = chosen.Path;
            }
            catch (System.Exception ex)
            {
                ExM.privonixExceptionHandler("ChooseMacBrowser: ", ex);
            }
        }

        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            // Both help labels share this handler. Each label's Tag holds the target to open, and
            // a label without a Tag does nothing.
            HyperlinkLabelControl hyperlinkLabelControl = (HyperlinkLabelControl)sender;
            if (hyperlinkLabelControl.Tag == null)
                return;
            ShellProcess.TryStart(hyperlinkLabelControl.Tag?.ToString());
        }

        /// <summary>
        /// Only Save is wired here. The designer gives Save DialogResult OK, so the caller sees OK,
        /// and in the sandbox branch the address is copied onto the account first.
        /// </summary>
        private void BtnClose(object sender, EventArgs e)
        {
            if (Program.Sandbox)
                SaveShippingAddress();
            Close();
        }

        private void SaveShippingAddress()
        {
            // The address is kept on the authenticator's account, where LoadShippingAddress reads
            // it; before any sign-in has given the authenticator an account, the form's own is used.
            var acc = _authenticator.GetEBayAccount() ?? EbayAccount;
            // An account with no address gets a new one, so the copy below has a target.
            if (acc.ShippingAddress == null)
            {
                acc.ShippingAddress = new ShippingAddress();
            }

            if (acc.ShippingAddress != null)
            {
                // Each field, country included, is copied as its control text, so blank fields
                // store empty strings.
                acc.ShippingAddress.addressLine1 = lciAddressLine1.Control.Text;
                acc.ShippingAddress.addressLine2 = lciAddressLine2.Control.Text;
                acc.ShippingAddress.city = lciCity.Control.Text;
                acc.ShippingAddress.country = lciCountry.Control.Text;
                acc.ShippingAddress.postalCode = lciPostalCode.Control.Text;
                acc.ShippingAddress.phoneNumber = lciPhone.Control.Text;
                acc.ShippingAddress.recipient = lciFullName.Control.Text;
                acc.ShippingAddress.stateOrProvince = lciState.Control.Text;
            }
        }

        private void LoadShippingAddress()
        {
            // Returns quietly when the authenticator has no account or the account has no address.
            var acc = _authenticator.GetEBayAccount();
            if (acc?.ShippingAddress == null) return;
            lciAddressLine1.Control.Text = acc.ShippingAddress.addressLine1;
            lciAddressLine2.Control.Text = acc.ShippingAddress.addressLine2;
            lciCity.Control.Text = acc.ShippingAddress.city;
            lciPostalCode.Control.Text = acc.ShippingAddress.postalCode;
            lciPhone.Control.Text = acc.ShippingAddress.phoneNumber;
            lciFullName.Control.Text = acc.ShippingAddress.recipient;
            lciState.Control.Text = acc.ShippingAddress.stateOrProvince;
        }

        private void dxValidationProvider1_ValidationSucceeded(object sender,
            DevExpress.XtraEditors.DXErrorProvider.ValidationSucceededEventArgs e)
        {
            // Both validation events work out Save's state from the provider's full list of
            // invalid controls, not the control in the event. A pass on one field therefore cannot
            // enable Save while another field still fails.
            var invalidControls = dxValidationProvider1.GetInvalidControls();
            if (invalidControls.Count > 0)
            {
                btnSaveAuthToken.Enabled = false;
            }
            else
            {
                btnSaveAuthToken.Enabled = true;
            }
        }

        private void dxValidationProvider1_ValidationFailed(object sender,
            DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventArgs e)
        {
            // Same rule as the success handler: Save is on only when no control is invalid.
            var invalidControls = dxValidationProvider1.GetInvalidControls();
            if (invalidControls.Count > 0)
            {
                btnSaveAuthToken.Enabled = false;
            }
            else
            {
                btnSaveAuthToken.Enabled = true;
            }
        }

        // Re-validate whenever the user edits any of the shipping-address fields,
        // so the Save button follows the current state of the controls.
        private void ValidateOnTextChange(object sender, EventArgs e)
        {
            // Outside the sandbox branch, edits do not validate, and Save is left to the token
            // check.
            if (Program.Sandbox)
                dxValidationProvider1.Validate();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and the validation provider, which were created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuth));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule5 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule6 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnSaveAuthToken = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirmAuth = new DevExpress.XtraEditors.SimpleButton();
            this.btnEbayDoAuth = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblValSessionStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusCurrent = new DevExpress.XtraEditors.LabelControl();
            this.boxEbaySite = new DevExpress.XtraEditors.ComboBoxEdit();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.tabShippingAndBrowser = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageShippingOptions = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtCountry = new DevExpress.XtraEditors.TextEdit();
            this.txtAddressLine2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddressLine1 = new DevExpress.XtraEditors.TextEdit();
            this.txtState = new DevExpress.XtraEditors.TextEdit();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.txtPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFullName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddressLine2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddressLine1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciState = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabPageBrowser = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblBrowserHelp = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnChooseDefBrowser = new DevExpress.XtraEditors.SimpleButton();
            this.lblValBrowser = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxEbaySite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShippingAndBrowser)).BeginInit();
            this.tabShippingAndBrowser.SuspendLayout();
            this.tabPageShippingOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciState)).BeginInit();
            this.tabPageBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Browsers|*.exe|All files|*.*";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(425, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // btnSaveAuthToken
            // 
            this.btnSaveAuthToken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAuthToken.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSaveAuthToken.Enabled = false;
            this.btnSaveAuthToken.Location = new System.Drawing.Point(300, 548);
            this.btnSaveAuthToken.Name = "btnSaveAuthToken";
            this.btnSaveAuthToken.Size = new System.Drawing.Size(113, 23);
            this.btnSaveAuthToken.TabIndex = 10;
            this.btnSaveAuthToken.Text = "Save";
            this.btnSaveAuthToken.Click += new System.EventHandler(this.BtnClose);
            // 
            // btnConfirmAuth
            // 
            this.btnConfirmAuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmAuth.Enabled = false;
            this.btnConfirmAuth.Location = new System.Drawing.Point(300, 220);
            this.btnConfirmAuth.Name = "btnConfirmAuth";
            this.btnConfirmAuth.Size = new System.Drawing.Size(113, 23);
            this.btnConfirmAuth.TabIndex = 10;
            this.btnConfirmAuth.Text = "Confirm";
            this.btnConfirmAuth.Click += new System.EventHandler(this.btnEbayAuthConfirm_Click);
            // 
            // btnEbayDoAuth
            // 
            this.btnEbayDoAuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbayDoAuth.Enabled = false;
            this.btnEbayDoAuth.Location = new System.Drawing.Point(300, 175);
            this.btnEbayDoAuth.Name = "btnEbayDoAuth";
            this.btnEbayDoAuth.Size = new System.Drawing.Size(113, 23);
            this.btnEbayDoAuth.TabIndex = 10;
            this.btnEbayDoAuth.Text = "Authenticate";
            this.btnEbayDoAuth.Click += new System.EventHandler(this.btnEbayDoAuth_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(16, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(397, 104);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(16, 152);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(260, 91);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 249);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(35, 13);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "Status:";
            // 
            // lblValSessionStatus
            // 
            this.lblValSessionStatus.Location = new System.Drawing.Point(57, 249);
            this.lblValSessionStatus.Name = "lblValSessionStatus";
            this.lblValSessionStatus.Size = new System.Drawing.Size(4, 13);
            this.lblValSessionStatus.TabIndex = 12;
            this.lblValSessionStatus.Text = "|";
            // 
            // lblStatusCurrent
            // 
            this.lblStatusCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusCurrent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStatusCurrent.Location = new System.Drawing.Point(57, 268);
            this.lblStatusCurrent.Name = "lblStatusCurrent";
            this.lblStatusCurrent.Size = new System.Drawing.Size(356, 65);
            this.lblStatusCurrent.TabIndex = 11;
            this.lblStatusCurrent.Text = "\r\n\r\n\r\n\r\n\r\n";
            // 
            // boxEbaySite
            // 
            this.boxEbaySite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.boxEbaySite.EditValue = "Select";
            this.boxEbaySite.Location = new System.Drawing.Point(300, 149);
            this.boxEbaySite.MenuManager = this.ribbonControl1;
            this.boxEbaySite.Name = "boxEbaySite";
            this.boxEbaySite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boxEbaySite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.boxEbaySite.Size = new System.Drawing.Size(113, 20);
            this.boxEbaySite.TabIndex = 15;
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hyperlinkLabelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(12, 558);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(21, 13);
            this.hyperlinkLabelControl1.TabIndex = 17;
            this.hyperlinkLabelControl1.Tag = "https://sylarix.example/docs/buy-direct-add-ebay-account/";
            this.hyperlinkLabelControl1.Text = "Help";
            this.hyperlinkLabelControl1.ToolTip = resources.GetString("hyperlinkLabelControl1.ToolTip");
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // tabShippingAndBrowser
            // 
            this.tabShippingAndBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabShippingAndBrowser.Location = new System.Drawing.Point(12, 329);
            this.tabShippingAndBrowser.Name = "tabShippingAndBrowser";
            this.tabShippingAndBrowser.SelectedTabPage = this.tabPageShippingOptions;
            this.tabShippingAndBrowser.Size = new System.Drawing.Size(401, 203);
            this.tabShippingAndBrowser.TabIndex = 19;
            this.tabShippingAndBrowser.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageShippingOptions,
            this.tabPageBrowser});
            // 
            // tabPageShippingOptions
            // 
            this.tabPageShippingOptions.Controls.Add(this.layoutControl1);
            this.tabPageShippingOptions.Name = "tabPageShippingOptions";
            this.tabPageShippingOptions.Size = new System.Drawing.Size(403, 178);
            this.tabPageShippingOptions.Text = "Shipping address";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtFullName);
            this.layoutControl1.Controls.Add(this.txtCountry);
            this.layoutControl1.Controls.Add(this.txtAddressLine2);
            this.layoutControl1.Controls.Add(this.txtAddressLine1);
            this.layoutControl1.Controls.Add(this.txtState);
            this.layoutControl1.Controls.Add(this.txtCity);
            this.layoutControl1.Controls.Add(this.txtPostalCode);
            this.layoutControl1.Controls.Add(this.txtPhone);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(548, 162, 450, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(403, 178);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(85, 12);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            this.txtFullName.Size = new System.Drawing.Size(306, 20);
            this.txtFullName.StyleController = this.layoutControl1;
            this.txtFullName.TabIndex = 28;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value is not valid";
            conditionValidationRule1.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.txtFullName, conditionValidationRule1);
            // 
            // txtCountry
            // 
            this.txtCountry.EditValue = "US";
            this.txtCountry.Enabled = false;
            this.txtCountry.Location = new System.Drawing.Point(340, 132);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(51, 20);
            this.txtCountry.StyleController = this.layoutControl1;
            this.txtCountry.TabIndex = 23;
            this.txtCountry.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtAddressLine2
            // 
            this.txtAddressLine2.Location = new System.Drawing.Point(85, 84);
            this.txtAddressLine2.Name = "txtAddressLine2";
            this.txtAddressLine2.Size = new System.Drawing.Size(306, 20);
            this.txtAddressLine2.StyleController = this.layoutControl1;
            this.txtAddressLine2.TabIndex = 21;
            this.txtAddressLine2.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Location = new System.Drawing.Point(85, 60);
            this.txtAddressLine1.Name = "txtAddressLine1";
            this.txtAddressLine1.Size = new System.Drawing.Size(306, 20);
            this.txtAddressLine1.StyleController = this.layoutControl1;
            this.txtAddressLine1.TabIndex = 20;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "This value is not valid";
            conditionValidationRule2.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.txtAddressLine1, conditionValidationRule2);
            this.txtAddressLine1.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(212, 132);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(51, 20);
            this.txtState.StyleController = this.layoutControl1;
            this.txtState.TabIndex = 27;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.txtState, conditionValidationRule3);
            this.txtState.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(85, 108);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(306, 20);
            this.txtCity.StyleController = this.layoutControl1;
            this.txtCity.TabIndex = 22;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.txtCity, conditionValidationRule4);
            this.txtCity.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(85, 132);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Properties.Mask.EditMask = "\\d\\d\\d\\d\\d(-\\d\\d\\d\\d)?";
            this.txtPostalCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostalCode.Size = new System.Drawing.Size(50, 20);
            this.txtPostalCode.StyleController = this.layoutControl1;
            this.txtPostalCode.TabIndex = 26;
            conditionValidationRule5.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule5.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.txtPostalCode, conditionValidationRule5);
            this.txtPostalCode.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(85, 36);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.Mask.EditMask = "(\\d?\\d?\\d?) \\d\\d\\d-\\d\\d\\d\\d";
            this.txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtPhone.Size = new System.Drawing.Size(306, 20);
            this.txtPhone.StyleController = this.layoutControl1;
            this.txtPhone.TabIndex = 25;
            conditionValidationRule6.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule6.ErrorText = "This value is not valid";
            conditionValidationRule6.Value1 = "<Null>";
            this.dxValidationProvider1.SetValidationRule(this.txtPhone, conditionValidationRule6);
            this.txtPhone.EditValueChanged += new System.EventHandler(this.ValidateOnTextChange);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFullName,
            this.lciCountry,
            this.lciAddressLine2,
            this.lciAddressLine1,
            this.lciCity,
            this.lciPhone,
            this.emptySpaceItem4,
            this.lciPostalCode,
            this.lciState});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(403, 178);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciFullName
            // 
            this.lciFullName.Control = this.txtFullName;
            this.lciFullName.CustomizationFormText = "Full Name";
            this.lciFullName.Location = new System.Drawing.Point(0, 0);
            this.lciFullName.Name = "lciFullName";
            this.lciFullName.Size = new System.Drawing.Size(383, 24);
            this.lciFullName.Text = "Full Name";
            this.lciFullName.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciCountry
            // 
            this.lciCountry.Control = this.txtCountry;
            this.lciCountry.CustomizationFormText = "Country";
            this.lciCountry.Location = new System.Drawing.Point(255, 120);
            this.lciCountry.Name = "lciCountry";
            this.lciCountry.Size = new System.Drawing.Size(128, 24);
            this.lciCountry.Text = "         Country";
            this.lciCountry.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciAddressLine2
            // 
            this.lciAddressLine2.Control = this.txtAddressLine2;
            this.lciAddressLine2.CustomizationFormText = "Address Line 2";
            this.lciAddressLine2.Location = new System.Drawing.Point(0, 72);
            this.lciAddressLine2.Name = "lciAddressLine2";
            this.lciAddressLine2.Size = new System.Drawing.Size(383, 24);
            this.lciAddressLine2.Text = "Address Line 2";
            this.lciAddressLine2.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciAddressLine1
            // 
            this.lciAddressLine1.Control = this.txtAddressLine1;
            this.lciAddressLine1.CustomizationFormText = "Address Line 1";
            this.lciAddressLine1.Location = new System.Drawing.Point(0, 48);
            this.lciAddressLine1.Name = "lciAddressLine1";
            this.lciAddressLine1.Size = new System.Drawing.Size(383, 24);
            this.lciAddressLine1.Text = "Address Line 1";
            this.lciAddressLine1.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciCity
            // 
            this.lciCity.Control = this.txtCity;
            this.lciCity.CustomizationFormText = "City";
            this.lciCity.Location = new System.Drawing.Point(0, 96);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(383, 24);
            this.lciCity.Text = "City";
            this.lciCity.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciPhone
            // 
            this.lciPhone.Control = this.txtPhone;
            this.lciPhone.CustomizationFormText = "Phone";
            this.lciPhone.Location = new System.Drawing.Point(0, 24);
            this.lciPhone.Name = "lciPhone";
            this.lciPhone.Size = new System.Drawing.Size(383, 24);
            this.lciPhone.Text = "Phone";
            this.lciPhone.TextSize = new System.Drawing.Size(70, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(383, 14);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciPostalCode
            // 
            this.lciPostalCode.Control = this.txtPostalCode;
            this.lciPostalCode.CustomizationFormText = "Postal Code";
            this.lciPostalCode.Location = new System.Drawing.Point(0, 120);
            this.lciPostalCode.Name = "lciPostalCode";
            this.lciPostalCode.Size = new System.Drawing.Size(127, 24);
            this.lciPostalCode.Text = "Postal Code";
            this.lciPostalCode.TextSize = new System.Drawing.Size(70, 13);
            // 
            // lciState
            // 
            this.lciState.Control = this.txtState;
            this.lciState.CustomizationFormText = "State";
            this.lciState.Location = new System.Drawing.Point(127, 120);
            this.lciState.Name = "lciState";
            this.lciState.Size = new System.Drawing.Size(128, 24);
            this.lciState.Text = "           State";
            this.lciState.TextSize = new System.Drawing.Size(70, 13);
            // 
            // tabPageBrowser
            // 
            this.tabPageBrowser.Controls.Add(this.groupControl1);
            this.tabPageBrowser.Name = "tabPageBrowser";
            this.tabPageBrowser.Size = new System.Drawing.Size(399, 178);
            this.tabPageBrowser.Text = "Browser";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblBrowserHelp);
            this.groupControl1.Controls.Add(this.btnChooseDefBrowser);
            this.groupControl1.Controls.Add(this.lblValBrowser);
            this.groupControl1.Location = new System.Drawing.Point(3, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(399, 143);
            this.groupControl1.TabIndex = 13;
            this.groupControl1.Text = "Browser settings";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(13, 97);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(292, 13);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "* Useful when purchasing from more than one eBay Account";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 37);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(164, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "Current web browser for account:";
            // 
            // lblBrowserHelp
            // 
            this.lblBrowserHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBrowserHelp.Location = new System.Drawing.Point(13, 62);
            this.lblBrowserHelp.Name = "lblBrowserHelp";
            this.lblBrowserHelp.Size = new System.Drawing.Size(137, 13);
            this.lblBrowserHelp.TabIndex = 13;
            this.lblBrowserHelp.Tag = "https://sylarix.example/docs/add-ebay-account-to-buy-make-offer/";
            this.lblBrowserHelp.Text = "Choose alternative browser:";
            this.lblBrowserHelp.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // btnChooseDefBrowser
            // 
            this.btnChooseDefBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseDefBrowser.Location = new System.Drawing.Point(277, 62);
            this.btnChooseDefBrowser.Name = "btnChooseDefBrowser";
            this.btnChooseDefBrowser.Size = new System.Drawing.Size(113, 23);
            this.btnChooseDefBrowser.TabIndex = 10;
            this.btnChooseDefBrowser.Text = "Choose...";
            this.btnChooseDefBrowser.Click += new System.EventHandler(this.btnChooseBrowser_Click);
            // 
            // lblValBrowser
            // 
            this.lblValBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValBrowser.Location = new System.Drawing.Point(268, 37);
            this.lblValBrowser.Name = "lblValBrowser";
            this.lblValBrowser.Size = new System.Drawing.Size(93, 13);
            this.lblValBrowser.TabIndex = 13;
            this.lblValBrowser.Text = "<Default browser>";
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationFailed += new DevExpress.XtraEditors.DXErrorProvider.ValidationFailedEventHandler(this.dxValidationProvider1_ValidationFailed);
            this.dxValidationProvider1.ValidationSucceeded += new DevExpress.XtraEditors.DXErrorProvider.ValidationSucceededEventHandler(this.dxValidationProvider1_ValidationSucceeded);
            // 
            // FormAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 583);
            this.Controls.Add(this.tabShippingAndBrowser);
            this.Controls.Add(this.hyperlinkLabelControl1);
            this.Controls.Add(this.boxEbaySite);
            this.Controls.Add(this.lblValSessionStatus);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblStatusCurrent);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnEbayDoAuth);
            this.Controls.Add(this.btnConfirmAuth);
            this.Controls.Add(this.btnSaveAuthToken);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormAuth";
            this.Ribbon = this.ribbonControl1;
            this.Text = "eBay Account Authentication";
            this.Load += new System.EventHandler(this.FormAuth_Load);
            this.Shown += new System.EventHandler(this.FormAuth_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormAuth_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boxEbaySite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShippingAndBrowser)).EndInit();
            this.tabShippingAndBrowser.ResumeLayout(false);
            this.tabPageShippingOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciState)).EndInit();
            this.tabPageBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
