/*
 * Defines a filter action that checks the current row against the filter rule and reports the
 * outcome as a FilterActionResult naming the configured webhook URL. The URL is stored under the
 * "WebhookUrl" key, both in a plain dictionary and in the filter's ActionData, and is read back
 * from either.
 */
namespace sylaRix.Filters;

/// <summary>
/// Filter action that checks matching rows against a configured webhook URL
/// </summary>
public class SendToWebhookAction : IFilterAction
{
    public const string IDENTIFIER = "SEND_TO_WEBHOOK";
    
    /// <summary>
    /// Webhook URL to send data to
    /// </summary>
    public string WebhookUrl { get; set; }
    
    public string DisplayName => "Send to Webhook";
    
    public string ActionTypeIdentifier => IDENTIFIER;
    
    public Task<FilterActionResult> ExecuteAsync(IFilterActionContext context)
    {
        try
        {
            // These checks run before the fit test, so a missing row, rule or URL gives a failure
            // result rather than an exception; an empty URL and a null one are treated alike.
            if (context.CurrentRow == null || context.FilterRule == null)
                return Task.FromResult(FilterActionResult.CreateFailure("Missing row data or filter rule"));
                
            if (string.IsNullOrEmpty(WebhookUrl))
                return Task.FromResult(FilterActionResult.CreateFailure("Webhook URL not configured"));
            
            // Check if row fits the filter
            bool fits = context.FilterRule.EvaluateFit(context.CurrentRow);
            
            // A row that fits and one that does not both return success; only the message text
            // tells them apart.
            if (fits)
            {
                return Task.FromResult(FilterActionResult.CreateSuccess($"Would send to webhook: {WebhookUrl}"));
            }
            
            return Task.FromResult(FilterActionResult.CreateSuccess("No match for webhook"));
        }
        catch (Exception ex)
        {
            // An exception thrown by EvaluateFit comes back as a failure result carrying the
            // exception, so the returned task itself does not fault.
            return Task.FromResult(FilterActionResult.CreateFailure(
                $"Failed to process webhook action: {ex.Message}", ex));
        }
    }
    
    public bool ValidateConfiguration(XFilterClass filter, out string errorMessage)
    {
        errorMessage = null;
        
        if (string.IsNullOrEmpty(WebhookUrl))
        {
            errorMessage = "Webhook URL must be configured";
            return false;
        }
        
        return true;
    }
    
    public Dictionary<string, object> SerializeActionData()
    {
        var data = new Dictionary<string, object>();
        
        // An empty URL writes no key, so a later DeserializeActionData of this data leaves the
        // receiving action's URL as it was.
        if (!string.IsNullOrEmpty(WebhookUrl))
        {
            data["WebhookUrl"] = WebhookUrl;
        }
        
        return data;
    }
    
    public void DeserializeActionData(Dictionary<string, object> data)
    {
        // A missing key keeps the current URL; a key holding null sets it to null.
        if (data.TryGetValue("WebhookUrl", out var url))
        {
            WebhookUrl = url?.ToString();
        }
    }
    
    public void LoadFromFilter(XFilterClass filter)
    {
        if (filter.ActionData.TryGetValue("WebhookUrl", out var url))
        {
            WebhookUrl = url?.ToString();
        }
    }
    
    public void SaveToFilter(XFilterClass filter)
    {
        // With no URL, ActionData is not touched, so an earlier "WebhookUrl" entry stays in the
        // filter.
        if (!string.IsNullOrEmpty(WebhookUrl))
        {
            filter.ActionData["WebhookUrl"] = WebhookUrl;
        }
    }
}
