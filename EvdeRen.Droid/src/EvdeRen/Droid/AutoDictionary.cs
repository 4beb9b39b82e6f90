using System;
using System.Collections.Generic;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Creates a new item automatically if item does not exists for that key
    /// </summary>
    /// <typeparam name="TKey">Type of key</typeparam>
    /// <typeparam name="T">Type of item</typeparam>
    public class AutoDictionary<TKey, T> : Dictionary<TKey, T>
    {
        /// <summary>
        /// Create new item callback
        /// </summary>
        /// <param name="key">Key of item</param>
        /// <returns>New item</returns>
        public delegate T CreateNewItemDelegate(TKey key);

        /// <summary>
        /// Dispose item callback
        /// </summary>
        /// <param name="key">Key of item</param>
        /// <param name="item">Existing item</param>
        public delegate void DisposeItemDelegate(TKey key, T item);

        /// <summary>
        /// Disposes item on Clear()
        /// </summary>
        private DisposeItemDelegate _disposeItem;

        /// <summary>
        /// Create new item callback. Used by GetAt
        /// </summary>
        private CreateNewItemDelegate _createNewItem;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="createNewItem">Callback to create new item</param>
        /// <param name="disposeItem">Callback to dispose item. If null then item will be just removed</param>
        public AutoDictionary(CreateNewItemDelegate createNewItem, DisposeItemDelegate disposeItem = null)
        {
            _createNewItem = createNewItem;
            _disposeItem = disposeItem;
        }

        /// <summary>
        /// Returns the item. If iitem does not exists then it will be created ar returned
        /// </summary>
        /// <param name="key">Key of item</param>
        /// <returns>Item for key. If the item does not exists then it will be created.</returns>
        public T GetAt(TKey key)
        {
            if (!ContainsKey(key))
            {
                base.Add(key, _createNewItem(key));
            }
            return this[key];
        }

        /// <summary>
        /// Clears all items. Calls the dispose callback for each item if it is set.
        /// </summary>
        new public void Clear()
        {
            if (null != _disposeItem)
            {
                foreach (KeyValuePair<TKey, T> pair in this)
                {
                    _disposeItem(pair.Key, pair.Value);
                }
            }
            base.Clear();
        }

        public void ClearWhere(Predicate<TKey> condition)
        {
            List<TKey> keys = new List<TKey>();
            foreach (TKey key in Keys)
            {
                if (condition(key))
                {
                    keys.Add(key);
                }
            }
            foreach (TKey key in keys)
            {
                if (null != _disposeItem)
                {
                    _disposeItem(key, this[key]);
                }
                base.Remove(key);
            }
        }

        new public void Add(KeyValuePair<TKey, T> item)
        {
            throw new Exception("Do no use it. Use [] operator instead - new item will be created automatically");
        }

        new public void Add(Object key, Object value)
        {
            throw new Exception("Do no use it. Use [] operator instead - new item will be created automatically");
        }

        new public void Add(TKey key, T value)
        {
            throw new Exception("Do no use it. Use [] operator instead - new item will be created automatically");
        }

        new public bool Remove(KeyValuePair<TKey, T> item)
        {
            throw new Exception("Do no use it. Use Clear() or ClearWhere instead");
        }

        new private void Remove(Object key)
        {
            throw new Exception("Do no use it. Use Clear() or ClearWhere instead");
        }

        new private bool Remove(TKey key)
        {
            throw new Exception("Do no use it. Use Clear() or ClearWhere instead");
        }
    }
}
