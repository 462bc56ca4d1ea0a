namespace sylaRix.Filters;

/// <summary>What a filter editor shows for an action, and how the action's own fields are read and written.</summary>
public interface IFilterActionUIConfigurator
{
    string ActionTypeIdentifier { get; }

    FilterUIConfiguration GetUIConfiguration();

    void LoadDataFromFilter(XFilterClass filter, IFormDataAccessor formAccessor);

    void SaveDataToFilter(XFilterClass filter, IFormDataAccessor formAccessor);
}

public sealed class FilterUIConfiguration
{
    public bool ShowColumnSelection { get; set; }

    public bool ShowFormatControls { get; set; }
}

/// <summary>The filter editor's fields, as a configurator reaches them.</summary>
public interface IFormDataAccessor
{
}
