// Stand-in of Android's support library: a cache that drops its least recently used entries beyond a size.
using System.Collections.Generic;

namespace Android.Support.V4.Util
{
    /// <summary>
    /// Entries sit in a list running from most to least recently used, and a map finds their nodes,
    /// both under one lock. Get moves a hit to the front, and Put evicts from the end while the
    /// summed SizeOf exceeds maxSize; no entryRemoved hook is called, unlike Android.
    /// </summary>
    public class LruCache : Java.Lang.Object
    {
        private readonly int maxSize;
        private readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        private readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> entries = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>>();
        private int size;

        public LruCache(int maxSize)
        {
            this.maxSize = maxSize;
        }

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (entries)
            {
                if (!entries.TryGetValue(key, out var node))
                {
                    return null;
                }
                order.Remove(node);
                order.AddFirst(node);
                return node.Value.Value;
            }
        }

        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            lock (entries)
            {
                Java.Lang.Object previous = null;
                if (entries.TryGetValue(key, out var old))
                {
                    previous = old.Value.Value;
                    size -= SizeOf(key, previous);
                    order.Remove(old);
                }
                entries[key] = order.AddFirst(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
                size += SizeOf(key, value);
                while (size > maxSize && order.Count > 0)
                {
                    var last = order.Last;
                    order.RemoveLast();
                    entries.Remove(last.Value.Key);
                    size -= SizeOf(last.Value.Key, last.Value.Value);
                }
                return previous;
            }
        }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            return 1;
        }
    }
}
