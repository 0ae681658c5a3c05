// Stands in for Akavache's BlobCache; no registry here serves Akavache.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Splat;

namespace Akavache
{
    public static class BlobCache
    {
        public static string ApplicationName { get; set; }

        public static InMemoryBlobCache InMemory { get; } = new InMemoryBlobCache();
    }

    /// <summary>
    ///     Keeps values as JSON, written and read with the JsonSerializerSettings registered in
    ///     Splat's locator.
    /// </summary>
    public class InMemoryBlobCache
    {
        private readonly ConcurrentDictionary<string, (string Json, DateTimeOffset? Expiration)> _entries =
            new ConcurrentDictionary<string, (string Json, DateTimeOffset? Expiration)>();

        private static JsonSerializerSettings Settings => Locator.Current.GetService<JsonSerializerSettings>();

        /// <summary>
        ///     Fails with KeyNotFoundException for a missing or expired key.
        /// </summary>
        public IObservable<T> GetObject<T>(string key)
        {
            return Observable.Defer(() =>
                _entries.TryGetValue(key, out var entry) && (entry.Expiration == null || entry.Expiration > DateTimeOffset.Now)
                    ? Observable.Return(JsonConvert.DeserializeObject<T>(entry.Json, Settings))
                    : Observable.Throw<T>(new KeyNotFoundException($"The key {key} is not in the cache.")));
        }

        public IObservable<Unit> InsertObject<T>(string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            _entries[key] = (JsonConvert.SerializeObject(value, Settings), absoluteExpiration);
            return Observable.Return(Unit.Default);
        }
    }
}
