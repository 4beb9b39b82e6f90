// Stand-in of the Cheeseknife view-injection library: marks a field to hold the view with this id.
using System;

namespace Com.Lilarcor.Cheeseknife
{
    [AttributeUsage(AttributeTargets.Field)]
    public class InjectView : Attribute
    {
        public InjectView(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }
}
