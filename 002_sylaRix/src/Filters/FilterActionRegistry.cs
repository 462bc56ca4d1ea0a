namespace sylaRix.Filters;

/// <summary>The filter actions and their configurators, under their ActionTypeIdentifier.</summary>
public static class FilterActionRegistry
{
    public static readonly Dictionary<string, Func<IFilterAction>> Actions = new();

    public static readonly Dictionary<string, IFilterActionUIConfigurator> Configurators = new();

    static FilterActionRegistry()
    {
        Register(() => new SendToWebhookAction(), new SendToWebhookUIConfigurator());
    }

    public static void Register(Func<IFilterAction> create, IFilterActionUIConfigurator configurator)
    {
        Actions[create().ActionTypeIdentifier] = create;
        Configurators[configurator.ActionTypeIdentifier] = configurator;
    }
}
