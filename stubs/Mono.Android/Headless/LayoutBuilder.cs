// Stand-in of Android's layout inflation: builds a view tree from a layout XML file of the app.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Headless
{
    internal static class LayoutBuilder
    {
        public static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            // simple_list_item_1 gives a bare TextView with no id or style in this stub, unlike
            // Android, whose layout gives the TextView the id text1.
            if (resource == Android.Resource.Layout.SimpleListItem1)
            {
                return Attach(new TextView(context), root, attachToRoot,
                    new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            }
            var element = ResourceMap.Load("layout", resource).Root;
            // A merge root here adds its children to root and returns root whatever attachToRoot
            // is, unlike Android, which throws when root is null or attachToRoot is false.
            if (element.Name.LocalName == "merge")
            {
                AddChildren(context, element, root);
                return root;
            }
            var attrs = new LayoutAttributes(context, element);
            var view = Create(context, element.Name.LocalName, attrs);
            var layoutParams = root?.GenerateLayoutParams(attrs);
            if (view is ViewGroup group)
            {
                AddChildren(context, element, group);
            }
            view.FinishInflate();
            return Attach(view, root, attachToRoot, layoutParams);
        }

        private static View Attach(View view, ViewGroup root, bool attachToRoot, ViewGroup.LayoutParams layoutParams)
        {
            if (root != null && attachToRoot)
            {
                root.AddView(view, layoutParams);
                return root;
            }
            if (layoutParams != null)
            {
                view.LayoutParameters = layoutParams;
            }
            return view;
        }

        private static void AddChildren(Context context, XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var attrs = new LayoutAttributes(context, child);
                switch (child.Name.LocalName)
                {
                    case "include":
                        Include(context, attrs, parent);
                        break;
                    case "fragment":
                        var fragmentView = Android.Support.V4.App.FragmentManager.InflateFragment(context, parent, attrs);
                        parent.AddView(fragmentView, parent.GenerateLayoutParams(attrs));
                        break;
                    case "requestFocus":
                    // Both elements are dropped in this stub, unlike Android, where requestFocus
                    // gives the parent focus and tag sets a keyed tag on it.
                    case "tag":
                        break;
                    default:
                        var view = Create(context, child.Name.LocalName, attrs);
                        var layoutParams = parent.GenerateLayoutParams(attrs);
                        if (view is ViewGroup group)
                        {
                            AddChildren(context, child, group);
                        }
                        view.FinishInflate();
                        parent.AddView(view, layoutParams);
                        break;
                }
            }
        }

        private static void Include(Context context, LayoutAttributes attrs, ViewGroup parent)
        {
            var element = ResourceMap.Load("layout", attrs.Reference("layout")).Root;
            if (element.Name.LocalName == "merge")
            {
                AddChildren(context, element, parent);
                return;
            }
            var rootAttrs = new LayoutAttributes(context, element);
            var sized = attrs.Get("layout_width") != null && attrs.Get("layout_height") != null;
            foreach (var name in new[] { "id", "visibility", "layout_width", "layout_height", "layout_weight", "layout_gravity" })
            {
                if (attrs.Get(name) != null && (sized || !name.StartsWith("layout_")))
                {
                    rootAttrs.Set(name, attrs.Get(name));
                }
            }
            var view = Create(context, element.Name.LocalName, rootAttrs);
            var layoutParams = parent.GenerateLayoutParams(rootAttrs);
            if (view is ViewGroup group)
            {
                AddChildren(context, element, group);
            }
            view.FinishInflate();
            parent.AddView(view, layoutParams);
        }

        // A view of the element's tag: a plain tag is an Android view or widget; a dotted one is first a C# type
        // of a loaded assembly (the app's own views), else a Java name mapped to the stand-in by capitalised packages.
        private static View Create(Context context, string tag, LayoutAttributes attrs)
        {
            if (tag == "view")
            {
                tag = attrs.Get("class");
            }
            var type = tag.Contains('.') ? FindType(tag) ?? FindType(JavaToManaged(tag)) : FindPlatformType(tag);
            if (type == null)
            {
                // An unknown tag throws InvalidOperationException here, unlike Android, which
                // throws InflateException.
                throw new InvalidOperationException("Layout tag <" + tag + "> names no known view class");
            }
            var constructor = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) })
                ?? throw new InvalidOperationException(type.FullName + " has no (Context, IAttributeSet) constructor");
            try
            {
                return (View)constructor.Invoke(new object[] { context, attrs });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static Type FindPlatformType(string tag)
        {
            var assembly = typeof(View).Assembly;
            return new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
                .Select(ns => assembly.GetType(ns + tag)).FirstOrDefault(t => t != null);
        }

        private static Type FindType(string fullName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }

        private static string JavaToManaged(string javaName)
        {
            var parts = javaName.Split('.');
            for (var i = 0; i < parts.Length - 1; i++)
            {
                parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
            }
            return string.Join(".", parts);
        }
    }
}
