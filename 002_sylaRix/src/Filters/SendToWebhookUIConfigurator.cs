namespace sylaRix.Filters;

/// <summary>
/// UI configurator for self-contained Send to Webhook action
/// </summary>
public class SendToWebhookUIConfigurator : IFilterActionUIConfigurator
{
    public string ActionTypeIdentifier => SendToWebhookAction.IDENTIFIER;
    
    public FilterUIConfiguration GetUIConfiguration()
    {
        // The action has no columns or formatting to set, so both sections of the form are hidden.
        return new FilterUIConfiguration
        {
            ShowColumnSelection = false,
            ShowFormatControls = false
        };
    }
    
    /// <summary>
    /// Deliberately empty: the action's URL is loaded and saved by SendToWebhookAction itself.
    /// </summary>
    public void LoadDataFromFilter(XFilterClass filter, IFormDataAccessor formAccessor)
    {
        // No additional UI elements to load
    }
    
    public void SaveDataToFilter(XFilterClass filter, IFormDataAccessor formAccessor)
    {
        // No additional UI elements to save
    }
}
