namespace sylaRix.Filters;

/// <summary>
/// Reads the filters file: a line a filter, its fields split by tabs: the alias, the expression,
/// the action's identifier, then the action's data as Name=Value. Blank lines and lines starting
/// with # are skipped.
/// </summary>
public static class FilterStore
{
    public static List<(XFilterClass Filter, IFilterAction Action)> Load(string path)
    {
        var filters = new List<(XFilterClass, IFilterAction)>();
        if (!File.Exists(path)) return filters;

        foreach (var line in File.ReadAllLines(path))
        {
            if (line.Trim().Length == 0 || line.StartsWith("#")) continue;

            var fields = line.Split('\t');
            if (fields.Length < 3 || !FilterActionRegistry.Actions.TryGetValue(fields[2], out var create))
            {
                Form1.Log.Warn("Filter line left out, it names no known action: {0}", line);
                continue;
            }

            var filter = new XFilterClass { Alias = fields[0], Expression = fields[1], ActionTypeIdentifier = fields[2] };
            foreach (var pair in fields.Skip(3))
            {
                var equals = pair.IndexOf('=');
                if (equals > 0) filter.ActionData[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }

            var action = create();
            action.DeserializeActionData(filter.ActionData);
            if (!action.ValidateConfiguration(filter, out var error))
            {
                Form1.Log.Warn("Filter {0} left out: {1}", filter.Alias, error);
                continue;
            }

            filters.Add((filter, action));
        }

        return filters;
    }
}
