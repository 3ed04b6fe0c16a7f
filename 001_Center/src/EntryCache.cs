/*
 * Hands out one CacheEntry per key, creating it on the first request and returning the same
 * instance afterwards.
 */
using System;
using System.Web;

internal sealed class EntryCache
{
    #region attributs
    private object syncRoot = new Object();
    private System.Collections.Generic.Dictionary<CacheKey, CacheEntry> entries;
    #endregion

    public EntryCache()
    {
    }

    /// <summary>
    /// The dictionary is created lazily, and lookup and insert both run under syncRoot, so
    /// concurrent callers with equal keys share one entry; a null key throws.
    /// </summary>
    internal CacheEntry GetEntry(CacheKey key)
    {
        if (key == null)
            throw new ArgumentNullException();

        lock (this.syncRoot)
        {
            if (this.entries == null)
                this.entries = new System.Collections.Generic.Dictionary<CacheKey, CacheEntry>();

            if (!this.entries.TryGetValue(key, out CacheEntry hlPerformanceCounters))
            {
                hlPerformanceCounters = new CacheEntry(key);
                this.entries[key] = hlPerformanceCounters;
            }

            return hlPerformanceCounters;
        }
    }
}
