// Stands for the protocol-buffer lite runtime's list of repeated field values, frozen once its message is built.
using System;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public sealed class PopsicleList<T> : Collection<T>, IPopsicleList<T>
    {
        private bool readOnly;

        public void MakeReadOnly()
        {
            readOnly = true;
        }

        protected override void InsertItem(int index, T item)
        {
            CheckWritable();
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            CheckWritable();
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            CheckWritable();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            CheckWritable();
            base.ClearItems();
        }

        private void CheckWritable()
        {
            if (readOnly)
            {
                throw new NotSupportedException("The list belongs to a built message");
            }
        }
    }
}
