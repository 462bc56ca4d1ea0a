namespace sylaRix.Filters;

/// <summary>What a filter does with each found listing that its rule is checked against.</summary>
public interface IFilterAction
{
    string DisplayName { get; }

    /// <summary>The key the action is registered and stored under.</summary>
    string ActionTypeIdentifier { get; }

    Task<FilterActionResult> ExecuteAsync(IFilterActionContext context);

    bool ValidateConfiguration(XFilterClass filter, out string errorMessage);

    Dictionary<string, object> SerializeActionData();

    void DeserializeActionData(Dictionary<string, object> data);

    void LoadFromFilter(XFilterClass filter);

    void SaveToFilter(XFilterClass filter);
}

/// <summary>The listing's grid row and the filter an action runs for.</summary>
public interface IFilterActionContext
{
    System.Data.DataRow CurrentRow { get; }

    XFilterClass FilterRule { get; }
}

public sealed class FilterActionContext(System.Data.DataRow currentRow, XFilterClass filterRule) : IFilterActionContext
{
    public System.Data.DataRow CurrentRow { get; } = currentRow;

    public XFilterClass FilterRule { get; } = filterRule;
}

public sealed class FilterActionResult
{
    private FilterActionResult(bool success, string message, Exception exception)
    {
        Success = success;
        Message = message;
        Exception = exception;
    }

    public bool Success { get; }
    public string Message { get; }
    public Exception Exception { get; }

    public static FilterActionResult CreateSuccess(string message) => new(true, message, null);

    public static FilterActionResult CreateFailure(string message) => new(false, message, null);

    public static FilterActionResult CreateFailure(string message, Exception exception) => new(false, message, exception);
}
