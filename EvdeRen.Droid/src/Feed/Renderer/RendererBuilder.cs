/*
 * Creates view holders from a list of renderer prototypes, where each prototype's list index is
 * its view type. GetItemViewType asks the overridable GetPrototypeClass which renderer type suits
 * the content, then returns the index of the first prototype of that type. BuildRendererViewHolder
 * copies the prototype at the stored viewType, creates its view with no content and wraps it.
 * SetPrototypes, WithParent, WithLayoutInflater and WithViewType must all be called before
 * building.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using FeedRenderer.Exceptions;

namespace Feed.Renderer
{
    public class RendererBuilder<T> where T : class
    {
        /// <summary>
        /// The order of this list defines the view types, so reordering it changes every index.
        /// </summary>
        List<Renderer<T>> prototypes;
        ViewGroup parent;
        LayoutInflater layoutInflater;
        /// <summary>
        /// The view type defaults to 0, so the first prototype is built unless WithViewType sets
        /// another.
        /// </summary>
        int viewType;

        public void SetPrototypes(List<Renderer<T>> prototypes)
        {
            if (prototypes == null)
            {
                throw new RendererBuilderNullPrototypesCollectionException("RendererBuilder has to be created with a non null collection of"
                    + "Collection<Renderer<T> to provide new or recycled Renderer instances");
            }

            this.prototypes = prototypes;
        }

        public RendererBuilder<T> WithParent(ViewGroup parent)
        {
            this.parent = parent;
            return this;
        }

        public RendererBuilder<T> WithLayoutInflater(LayoutInflater layoutInflater)
        {
            this.layoutInflater = layoutInflater;
            return this;
        }

        public RendererBuilder<T> WithViewType(int viewType)
        {
            this.viewType = viewType;
            return this;
        }

        /// <summary>
        /// For example, with prototypes [HeaderCardRenderer, TransactionRenderer] and content
        /// mapped to HeaderCardRenderer, the result is 0.
        /// </summary>
        public int GetItemViewType(T content)
        {
            var prototypeClass = GetPrototypeClass(content);
            ValidatePrototypeClass(prototypeClass);
            return GetItemViewType(prototypeClass);
        }

        int GetViewTypeCount()
        {
            return prototypes.Count;
        }

        public RendererViewHolder<T> BuildRendererViewHolder()
        {
            ValidateAttributesToCreateANewRendererViewHolder();

            // Copying keeps the shared prototype out of the view hierarchy; each holder gets its
            // own instance.
            var renderer = GetPrototypeByIndex(viewType).Copy();
            // The content starts as default(T), which is null, and is supplied later through
            // SetContent before Render.
            renderer.OnCreate(default(T), layoutInflater, parent);

            return new RendererViewHolder<T>(renderer);
        }

        void ValidatePrototypeClass(Type prototypeClass)
        {
            if (prototypeClass == null)
            {
                throw new RendererBuilderNullTypeException("Your getPrototypeClass method implementation can't return a null class");
            }
        }

        /// <summary>
        /// This scans the whole list and returns null for an index outside it.
        /// </summary>
        Renderer<T> GetPrototypeByIndex(int prototypeIndex)
        {
            Renderer<T> result = null;
            var index = 0;

            foreach (var renderer in prototypes)
            {
                if (index == prototypeIndex)
                {
                    result = renderer;
                }

                index++;
            }

            return result;
        }

        int GetPrototypeIndex(T content)
        {
            return GetItemViewType(content);
        }

        int GetItemViewType(Type prototypeClass)
        {
            var itemViewType = -1;

            foreach (var renderer in prototypes)
            {
                if (renderer.GetType() == prototypeClass)
                {
                    // A prototype has just matched here, so GetPrototypeIndex finds it and never
                    // returns its no-match value of Count.
                    itemViewType = GetPrototypeIndex(renderer);
                    break;
                }
            }

            if (itemViewType == -1)
            {
                throw new RendererBuilderNullItemViewTypeException("Review your RendererBuilder implementation, you are returning one prototype class not "
                    + "found in prototypes collection");
            }

            return itemViewType;
        }

        int GetPrototypeIndex(Renderer<T> renderer)
        {
            var index = 0;

            foreach (var prototype in prototypes)
            {
                if (prototype.GetType().Equals(renderer.GetType()))
                {
                    break;
                }

                index++;
            }

            return index;
        }

        void ValidateAttributesToCreateANewRendererViewHolder()
        {
            // The view type is 0 unless set, so this check fails only when -1 is passed to
            // WithViewType.
            if (viewType == -1)
            {
                throw new RendererBuilderNullViewTypeException("RendererBuilder needs a view type to create a RendererViewHolder");
            }

            if (layoutInflater == null)
            {
                throw new RendererBuilderNullLayoutInflaterException("RendererBuilder needs a LayoutInflater to create a RendererViewHolder");
            }

            if (parent == null)
            {
                throw new RendererBuilderNullParentException("RendererBuilder needs a parent to create a RendererViewHolder");
            }
        }

        /// <summary>
        /// The base method returns null, which makes GetItemViewType throw, so subclasses must
        /// override it.
        /// </summary>
        protected virtual Type GetPrototypeClass(T content)
        {
            return null;
        }
    }
}
