// Stand-in for the platform's Tizen.Applications.Bundle: a string-keyed set of items.
using System;
using System.Collections.Generic;

namespace Tizen.Applications
{
    public partial class Bundle : IDisposable
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public void AddItem(string key, string value)
        {
            // An existing key is overwritten; the platform's Bundle throws.
            items[key] = value;
        }

        public bool TryGetItem(string key, out string value)
        {
            value = key != null && items.TryGetValue(key, out object item) ? item as string : null;
            return value != null;
        }

        public void Dispose()
        {
        }
    }
}
