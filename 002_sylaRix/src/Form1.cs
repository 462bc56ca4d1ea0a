using DevExpress.XtraEditors;
using System.Data;
using System.Windows.Forms;
using eBay.Services.Finding;
using NLog;
using sylaRix.Add;
using sylaRix.Auth;
using sylaRix.Filters;
using sylaRix.Grid;
using sylaRix.Intl;
using sylaRix.Properties;
using sylaRix.Search;
using sylaRix.Telegram;

namespace sylaRix
{
    /// <summary>
    /// The main window: searches listings by keywords into the grid and links the eBay account.
    /// </summary>
    public class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public static Logger Log = LogManager.GetCurrentClassLogger();

        private readonly DataTable _results = ResultsGrid.CreateTable();
        private readonly Authenticator _authenticator = new Authenticator();
        private readonly TelegramSender _telegram;
        private readonly ListingSearch _search;
        private EbayAccount _ebayAccount;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private LabelControl lblKeywords;
        private TextEdit txtKeywords;
        private SimpleButton btnSearch;
        private SimpleButton btnAccount;
        private DataGridView gridListings;
        private LabelControl lblStatus;

        public Form1()
        {
            InitializeComponent();
            gridListings.DataSource = _results;

            var settings = Settings.Default;
            if (!string.IsNullOrEmpty(settings.TelegramBotToken) && !string.IsNullOrEmpty(settings.TelegramChatId))
                _telegram = new TelegramSender(settings.TelegramBotToken, settings.TelegramApiUrl, settings.TelegramMessagesPerMinute);

            var filters = FilterStore.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filters.txt"));
            _search = new ListingSearch(() => new FindingServicePortTypeClient(), _results, filters, _telegram, settings.TelegramChatId, CountryProvider.GetEbaySite(settings.Site));
            _search.FilterResult += message => lblStatus.Text = message;
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtKeywords.Text))
            {
                lblStatus.Text = "Enter keywords to search for.";
                return;
            }

            btnSearch.Enabled = false;
            try
            {
                lblStatus.Text = "Searching...";
                var (found, fresh) = await _search.RunAsync(txtKeywords.Text);
                lblStatus.Text = found + " listings found, " + fresh + " new.";
                Log.Info("Search \"{0}\": {1} listings found, {2} new", txtKeywords.Text, found, fresh);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Search \"{0}\" failed", txtKeywords.Text);
                lblStatus.Text = "Search failed: " + ex.Message;
            }
            finally
            {
                btnSearch.Enabled = true;
            }
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            using (var form = new FormAuth(_ebayAccount, _authenticator))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;

                _ebayAccount = form.EbayAccount;
                lblStatus.Text = "eBay account: " + _ebayAccount.UserName;
                Log.Info("eBay account linked: {0}", _ebayAccount.UserName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _telegram?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.lblKeywords = new DevExpress.XtraEditors.LabelControl();
            this.txtKeywords = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccount = new DevExpress.XtraEditors.SimpleButton();
            this.gridListings = new System.Windows.Forms.DataGridView();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListings)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.Size = new System.Drawing.Size(784, 32);
            // 
            // lblKeywords
            // 
            this.lblKeywords.Location = new System.Drawing.Point(12, 47);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Size = new System.Drawing.Size(60, 13);
            this.lblKeywords.Text = "Keywords:";
            // 
            // txtKeywords
            // 
            this.txtKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeywords.Location = new System.Drawing.Point(78, 44);
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.Size = new System.Drawing.Size(450, 20);
            this.txtKeywords.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(534, 42);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(113, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAccount
            // 
            this.btnAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccount.Location = new System.Drawing.Point(659, 42);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(113, 23);
            this.btnAccount.TabIndex = 2;
            this.btnAccount.Text = "eBay account";
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
            // 
            // gridListings
            // 
            this.gridListings.AllowUserToAddRows = false;
            this.gridListings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridListings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridListings.Location = new System.Drawing.Point(12, 75);
            this.gridListings.Name = "gridListings";
            this.gridListings.ReadOnly = true;
            this.gridListings.Size = new System.Drawing.Size(760, 440);
            this.gridListings.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(12, 524);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(760, 26);
            this.lblStatus.Text = "Ready.";
            // 
            // Form1
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.gridListings);
            this.Controls.Add(this.btnAccount);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtKeywords);
            this.Controls.Add(this.lblKeywords);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl1;
            this.Text = "sylaRix";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
