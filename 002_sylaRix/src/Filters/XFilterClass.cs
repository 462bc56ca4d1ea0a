using System.Data;

namespace sylaRix.Filters;

/// <summary>
/// One of the user's filters: a rule in DataColumn expression syntax over the grid's columns
/// (such as <c>Price &lt; 50 AND Title LIKE '%lens%'</c>) and the action it runs.
/// </summary>
public class XFilterClass
{
    public string Alias { get; set; }

    public string Expression { get; set; }

    public string ActionTypeIdentifier { get; set; }

    public Dictionary<string, object> ActionData { get; } = new();

    /// <summary>Whether the row fits the rule; a malformed expression throws.</summary>
    public bool EvaluateFit(DataRow row) => Array.IndexOf(row.Table.Select(Expression), row) >= 0;
}
