// Stand-in of the Cheeseknife view-injection library: sets each [InjectView] field from FindViewById.
using System;
using System.Reflection;
using Android.App;
using Android.Views;

namespace Com.Lilarcor.Cheeseknife
{
    public static class Cheeseknife
    {
        public static void Inject(Activity parent)
        {
            Inject(parent, parent.FindViewById);
        }

        public static void Inject(object parent, View view)
        {
            Inject(parent, view.FindViewById);
        }

        private static void Inject(object parent, Func<int, View> findViewById)
        {
            for (var type = parent.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var inject = field.GetCustomAttribute<InjectView>();
                    if (inject != null)
                    {
                        field.SetValue(parent, findViewById(inject.ResourceId));
                    }
                }
            }
        }
    }
}
