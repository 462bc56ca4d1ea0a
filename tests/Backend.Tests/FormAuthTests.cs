using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using sylaRix;
using sylaRix.Auth;
using sylaRix.Components;
using Xunit;

namespace Backend.Tests;

/// <summary>The dialogs, shown for real: these tests need a display (xvfb-run).</summary>
[Collection("stand-ins")]
public class FormAuthTests
{
    private static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static void PumpUntil(Func<bool> done)
    {
        var until = DateTime.UtcNow.AddSeconds(15);
        while (!done() && DateTime.UtcNow < until)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }

        Assert.True(done());
    }

    private static void SetSandbox(bool sandbox) => typeof(Program).GetProperty("Sandbox").SetValue(null, sandbox);

    [Fact]
    public void TheMainWindowOpensAndAsksForKeywordsBeforeItSearches()
    {
        using var main = new Form1();
        main.Show();
        Application.DoEvents();

        Get<SimpleButton>(main, "btnSearch").PerformClick();

        Assert.Equal("Enter keywords to search for.", Get<LabelControl>(main, "lblStatus").Text);
        Assert.Equal(7, Get<DataGridView>(main, "gridListings").Columns.Count);
    }

    [Fact]
    public void TheSessionSignInLinksTheAccount()
    {
        using var form = new FormAuth(null, new Authenticator());
        form.Show();
        PumpUntil(() => Get<SimpleButton>(form, "btnEbayDoAuth").Enabled);

        Get<ComboBoxEdit>(form, "boxEbaySite").EditValue = "United States";
        Get<SimpleButton>(form, "btnEbayDoAuth").PerformClick();
        Get<SimpleButton>(form, "btnConfirmAuth").PerformClick();
        PumpUntil(() => Get<SimpleButton>(form, "btnSaveAuthToken").Enabled);

        Assert.StartsWith("user_", form.EbayAccount.UserName);
        Assert.StartsWith("AgAAAA**", form.EbayAccount.TokenPo);
        Assert.Equal("<Default browser>", form.EbayAccount.BrowserName);
        Assert.Contains("Token is Active", Get<LabelControl>(form, "lblStatusCurrent").Text);
        Get<SimpleButton>(form, "btnSaveAuthToken").PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
    }

    [Fact]
    public void TheSandboxSignInLinksTheAccountAndKeepsItsAddress()
    {
        // The "browser" opens the consent page, as a user's would.
        var browser = Path.Combine(Path.GetTempPath(), "consent-" + Guid.NewGuid().ToString("N"));
        File.WriteAllText(browser, "#!/usr/bin/env python3\nimport sys, urllib.request\nurllib.request.urlopen(sys.argv[1]).read()\n");
        File.SetAttributes(browser, FileAttributes.Normal);
        System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
        var authenticator = new Authenticator();
        SetSandbox(true);
        try
        {
            using (var form = new FormAuth(null, authenticator))
            {
                form.EbayAccount.BrowserPath = browser;
                form.Show();
                PumpUntil(() => Get<SimpleButton>(form, "btnEbayDoAuth").Enabled);
                Assert.False(Get<SimpleButton>(form, "btnSaveAuthToken").Enabled);

                Get<ComboBoxEdit>(form, "boxEbaySite").EditValue = "United States";
                Get<SimpleButton>(form, "btnEbayDoAuth").PerformClick();
                Thread.Sleep(1500);
                Get<SimpleButton>(form, "btnConfirmAuth").PerformClick();
                PumpUntil(() => Get<SimpleButton>(form, "btnSaveAuthToken").Enabled);

                Assert.StartsWith("sandbox_user_", form.EbayAccount.UserName);
                var city = Get<TextEdit>(form, "txtCity");
                Assert.Equal("New York", city.Text);
                city.Text = "";
                Assert.False(Get<SimpleButton>(form, "btnSaveAuthToken").Enabled);
                city.Text = "Boston";
                Assert.True(Get<SimpleButton>(form, "btnSaveAuthToken").Enabled);
                Get<SimpleButton>(form, "btnSaveAuthToken").PerformClick();
            }

            Assert.Equal("Boston", authenticator.GetEBayAccount().ShippingAddress.city);
            using (var again = new FormAuth(authenticator.GetEBayAccount(), authenticator))
            {
                Assert.Equal("Boston", Get<TextEdit>(again, "txtCity").Text);
                Assert.True(Get<SimpleButton>(again, "btnSaveAuthToken").Enabled);
            }
        }
        finally
        {
            SetSandbox(false);
        }
    }

    [Fact]
    public void InSandboxAnAddressSavedBeforeSignInIsShownAgain()
    {
        var authenticator = new Authenticator();
        SetSandbox(true);
        try
        {
            using (var form = new FormAuth(null, authenticator))
            {
                form.Show();
                PumpUntil(() => Get<SimpleButton>(form, "btnEbayDoAuth").Enabled);
                foreach (var (field, text) in new[] { ("lciFullName", "Ann Lee"), ("lciPhone", "555 0100"), ("lciAddressLine1", "1 Main St"), ("lciCity", "Boston"), ("lciPostalCode", "02101"), ("lciState", "MA") })
                    Get<LayoutControlItem>(form, field).Control.Text = text;
                Get<SimpleButton>(form, "btnSaveAuthToken").PerformClick();
            }

            using var again = new FormAuth(null, authenticator);
            Assert.Equal("Boston", Get<TextEdit>(again, "txtCity").Text);
        }
        finally
        {
            SetSandbox(false);
        }
    }

    [Fact]
    public void SendPromptFieldsShowsBothOptionsAndReportsOnlyTheUsersChanges()
    {
        using var fields = new SendPromptFieldsControl();
        var changes = 0;
        fields.OptionsChanged += (_, _) => changes++;

        fields.SetOptions(false, true);
        Assert.Equal(0, changes);
        Assert.False(fields.SendPictures);
        Assert.Equal(74, fields.PreferredHeight);

        fields.Controls.OfType<CheckEdit>().Single(c => c.Text == "Send description").Checked = false;
        Assert.Equal(1, changes);

        fields.ShowPictures = false;
        Assert.Equal(52, fields.Height);
    }
}
