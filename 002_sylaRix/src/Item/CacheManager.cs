using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace sylaRix.Item;

internal static class CacheManager
{
    private static readonly ConcurrentDictionary<string, Data.DataList> SubSearchItemCache = new();
    
    private static int _cacheExpirationMinutes = 10;

    private static readonly TimeSpan CleanupJobInterval = TimeSpan.FromMinutes(1);

    internal static System.Threading.Timer _cleanUpTimer = new System.Threading.Timer(EvictExpired, null, CleanupJobInterval, CleanupJobInterval);
    
    private static void EvictExpired(object? state)
    {
#if DEBUG
        if (Debugger.IsAttached)
        {
            _cacheExpirationMinutes = 10;
        }
#endif

        var entriesSnapshot = SubSearchItemCache.Values.ToList();
        foreach (var item in entriesSnapshot)
        {
            var itemAge = DateTime.UtcNow - item.FoundTime.Utc;
            if (itemAge.TotalMinutes <= _cacheExpirationMinutes)
                continue;

            SubSearchItemCache.TryRemove(item.ItemID, out _);
        }
    }
    
    public static void ClearCache()
    {
        while (SubSearchItemCache.Count > 0)
        {
            var item = SubSearchItemCache.FirstOrDefault();
            // The eviction timer may empty the cache after the count check, leaving no key.
            if (item.Key != null)
                SubSearchItemCache.TryRemove(item.Key, out _);
        }
    }

    public static void AddItem(Data.DataList datalist)
    {
        SubSearchItemCache.TryAdd(datalist.ItemID, datalist);
    }

    public static bool TryGetValue(string itemID, out Data.DataList datalist)
    {
        return SubSearchItemCache.TryGetValue(itemID, out datalist);
    }
}
