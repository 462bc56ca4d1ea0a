namespace sylaRix.Auth
{
    /// <summary>Tells eBay sign-in errors apart by what they say.</summary>
    public static class EbayErrorClassifier
    {
        private const string TokenEncryptionCode = "0xC10000BB";

        /// <summary>The message for a token that could not be encrypted on this computer, or null for any other error.</summary>
        public static string GetTokenEncryptionFailureMessage(Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
            {
                if (e.HResult == unchecked((int)0xC10000BB) || e.Message.Contains(TokenEncryptionCode))
                    return "eBay's token could not be encrypted on this computer (" + TokenEncryptionCode + "). Please check that the system's cryptography services are running and try again.";
            }

            return null;
        }

        /// <summary>Whether the user has not finished signing in to eBay in the browser yet.</summary>
        public static bool IsAuthFlowIncomplete(Exception ex)
            => ex.Message.IndexOf("not completed Auth & Auth sign in", StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
