namespace sylaRix.Intl
{
    /// <summary>The program's English texts.</summary>
    internal static class En_US
    {
        internal const string FormAuth_FormAuth_Shown_Verifying_token_status___ = "Verifying token status...";
        internal const string FormAuth_FormAuth_Shown_Establishing_connection_with_eBay_server___ = "Establishing connection with eBay server...";
        internal const string Cant_get_session_id_for_ebay_auth = "Can't get a session ID for eBay sign-in. Please try again later.";
        internal const string FormAuth_FormAuth_Shown_Connection_failed__Couldn_t_fetch_session_ID_ = "Connection failed. Couldn't fetch session ID.";
        internal const string FormAuth_FormAuth_Shown_Connection_established_ = "Connection established.";
        internal const string FormAuth_btnEbayDoAuth_Click_Please__choose_your_eBay_website = "Please, choose your eBay website.";
        internal const string FormAuth_btnEbayAuthConfirm_Click_ = "There is no eBay session to confirm. Please close this window and open it again.";
        internal const string FormAuth_btnEbayAuthConfirm_Click_2 = "eBay did not give a token. Please finish signing in to eBay in the browser, then click Confirm again.";
    }
}
