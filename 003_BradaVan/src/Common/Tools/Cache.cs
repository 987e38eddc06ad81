/*
 * Wraps a string-keyed MemoryCache that applies one expiration rule to every entry, and counts
 * additions, updates, lookups, hits and misses with interlocked increments. With
 * restartTimerOnAccess, all entries share one sliding policy, so each read pushes expiry back.
 * Otherwise, each Set gets a fresh absolute deadline of the current time plus the expiration.
 * FillSsiNode exposes the counters as live attributes and adds a Clear action to a node. Dispose
 * releases the underlying cache.
 */
using System;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using BradaVan.Common.Ssi;

namespace BradaVan.Common.Tools
{
    public class Cache<TValue> : IDisposable, ISsiObject
    {
        private readonly TimeSpan _expiration;
        private readonly bool _restartTimerOnAccess;
        private readonly CacheItemPolicy _slidingCacheItemPolicy;
        private readonly MemoryCache _cache;
        public Guid SsiObjectId { get; } = Guid.NewGuid();
        public string DisplayName { get; set; } = "Cache";
        /// <summary>
        /// The counters only ever increase; nothing resets them, Clear included.
        /// </summary>
        private int _numFetches;
        private int _numHits;
        private int _numFails;
        private int _numAdditions;
        private int _numUpdates;

        public Cache(TimeSpan expiration, bool restartTimerOnAccess)
        {
            _expiration = expiration;
            _restartTimerOnAccess = restartTimerOnAccess;
            if (_restartTimerOnAccess)
            {
                _slidingCacheItemPolicy = new CacheItemPolicy() { SlidingExpiration = expiration };
            }
            // Each instance gets its own MemoryCache, named with its random id.
            _cache = new MemoryCache("Cache_" + SsiObjectId);
        }

        public void Dispose()
        {
            _cache.Dispose();
        }

        public void FillSsiNode(ISsiNode node)
        {
            // These accessors read the fields whenever the node is rendered or serialized, not at
            // the moment they are added.
            node.AddAttribute("Num. Additions", () => _numAdditions);
            node.AddAttribute("Num. Updates", () => _numUpdates);
            node.AddAttribute("Num. Fetches", () => _numFetches);
            node.AddAttribute("Num. Hits", () => _numHits);
            node.AddAttribute("Num. Fails", () => _numFails);
            node.AddAttribute("Num. Cached Items", () => _cache.GetCount());
            node.AddAction("Clear", () =>
            {
                // ToList materializes all entries before any of them is removed.
                _cache.ToList().ForEach(a => _cache.Remove(a.Key));
            });
        }

        /// <summary>
        /// Returns true when the key was already present (an update) and false for a new key. The
        /// presence check and the write are separate calls.
        /// </summary>
        public bool Set(string key, TValue value)
        {
            var isUpdate = _cache.Contains(key);
            _cache.Set(new CacheItem(key, value), GetPolicy());
            if (isUpdate)
            {
                Interlocked.Increment(ref _numUpdates);
                return isUpdate;
            }
            Interlocked.Increment(ref _numAdditions);
            return isUpdate;
        }

        public bool TryGet(string key, out TValue value)
        {
            Interlocked.Increment(ref _numFetches);
            var val = _cache.Get(key);
            // A key that is absent or expired reads as null and counts as a miss.
            if (val == null)
            {
                Interlocked.Increment(ref _numFails);
                value = default(TValue);
                return false;
            }
            Interlocked.Increment(ref _numHits);
            value = (TValue)val;
            return true;
        }

        public int GetCount()
        {
            return (int)_cache.GetCount();
        }

        private CacheItemPolicy GetPolicy()
        {
            if (_restartTimerOnAccess)
                return _slidingCacheItemPolicy;
            // For example, with a 5-minute expiration, an item expires 5 minutes after it is set,
            // however often it is read.
            return new CacheItemPolicy() { AbsoluteExpiration = new DateTimeOffset(DateTime.UtcNow.Add(_expiration)) };
        }
    }
}
