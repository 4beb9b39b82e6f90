// Stand-in of the phone's screen and touch: lays out and draws the window, dumps its visible views, finds views by
// selector and runs the driver's view commands (tap, longtap, type, item, drag, swipe, menu, up).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.Headless
{
    public static partial class Phone
    {
        private const int LongPressMillis = 800;
        private const int RetapMillis = 600;
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, System.Diagnostics.Stopwatch> lastTaps = new System.Runtime.CompilerServices.ConditionalWeakTable<View, System.Diagnostics.Stopwatch>();
        private static TextActionMode actionMode;

        static partial void GetViewService(string name, Context context, ref Java.Lang.Object service)
        {
            switch (name)
            {
                case Context.LayoutInflaterService:
                    service = LayoutInflater.From(context);
                    break;
                case Context.WindowService:
                    service = new Android.Views.WindowManager();
                    break;
                case Context.AudioService:
                    service = new AudioManager();
                    break;
            }
        }

        // Runs a view command; null when the command is not one of the view commands.
        public static string ExecuteViewCommand(string command, string[] args)
        {
            switch (command)
            {
                case "tap":
                    Tap(args[0]);
                    return string.Empty;
                case "longtap":
                    LongTap(args[0]);
                    return string.Empty;
                case "type":
                    Type(args[0], string.Join(" ", args.Skip(1)));
                    return string.Empty;
                case "item":
                    Item(args[0], int.Parse(args[1]));
                    return string.Empty;
                case "drag":
                    Drag(args[0], args[1], args.Length > 2 && args[2] == "hold");
                    return string.Empty;
                case "swipe":
                    Swipe(args[0], args[1]);
                    return string.Empty;
                case "menu":
                    Menu(args[0]);
                    return string.Empty;
                case "up":
                    Up();
                    return string.Empty;
                case "link":
                    Link(args[0], args[1]);
                    return string.Empty;
                default:
                    return null;
            }
        }

        // The view a selector names on the screen: "@id", "@id:N" (the N-th, from 0, in dump order) or "text"
        // (a view showing or drawing that text; exact first, else containing it).
        public static View Find(string selector)
        {
            return RunOnUi(() =>
            {
                var root = Screen();
                LayOut(root);
                var views = Visible(root).ToList();
                selector = Unquote(selector);
                if (selector.StartsWith("@"))
                {
                    var parts = selector.Substring(1).Split(':');
                    var id = ResourceMap.Id("id", parts[0]);
                    var n = parts.Length > 1 ? int.Parse(parts[1]) : 0;
                    return views.Where(v => v.Id == id).Skip(n).FirstOrDefault()
                        ?? throw new InvalidOperationException("no view " + selector + " on the screen");
                }
                return views.FirstOrDefault(v => Texts(v).Contains(selector))
                    ?? views.FirstOrDefault(v => Texts(v).Any(t => t.IndexOf(selector, StringComparison.OrdinalIgnoreCase) >= 0))
                    ?? throw new InvalidOperationException("no view shows \"" + selector + "\"");
            });
        }

        // A view tapped again is tapped at a person's pace, RetapMillis after its last tap at the soonest.
        public static void Tap(string selector)
        {
            var view = Find(selector);
            var lastTap = lastTaps.GetOrCreateValue(view);
            if (lastTap.IsRunning && lastTap.ElapsedMilliseconds < RetapMillis)
            {
                Thread.Sleep(RetapMillis - (int)lastTap.ElapsedMilliseconds);
            }
            lastTap.Restart();
            RunOnUi(() =>
            {
                if (!TouchInput.Gesture(Screen(), view, view))
                {
                    Click(view);
                }
            });
            WaitIdle();
        }

        // Holds the finger on the view for a moment of real time (the app's own long-press timers run meanwhile).
        public static void LongTap(string selector)
        {
            var view = Find(selector);
            var reached = RunOnUi(() => TouchInput.Down(Screen(), view));
            if (!reached)
            {
                RunOnUi(() => LongClick(view));
                WaitIdle();
                return;
            }
            Thread.Sleep(LongPressMillis);
            WaitIdle();
            RunOnUi(() =>
            {
                TouchInput.LongPress();
                TouchInput.Up(view);
            });
            WaitIdle();
        }

        // Types into a text field (firing its text-changed events), turns a number picker to a value, or selects the
        // text in a selectable text view (starting its selection action mode).
        public static void Type(string selector, string text)
        {
            var view = Find(selector);
            text = Unquote(text);
            RunOnUi(() =>
            {
                switch (view)
                {
                    case NumberPicker picker:
                        picker.Pick(text);
                        break;
                    case EditText edit:
                        edit.RequestFocus();
                        edit.Text = text;
                        edit.SetSelection(edit.Text.Length);
                        break;
                    case TextView label when label.CustomSelectionActionModeCallback != null || label.TextIsSelectable:
                        var start = label.Text.IndexOf(text, StringComparison.Ordinal);
                        if (start < 0)
                        {
                            throw new InvalidOperationException("\"" + text + "\" is not in the text of " + selector);
                        }
                        label.Select(start, start + text.Length);
                        actionMode?.Finish();
                        actionMode = null;
                        if (label.CustomSelectionActionModeCallback != null)
                        {
                            var mode = new TextActionMode(label);
                            actionMode = mode.Start() ? mode : null;
                        }
                        break;
                    default:
                        throw new InvalidOperationException(selector + " is not a text field");
                }
            });
            WaitIdle();
        }

        // Clicks item n (from 0) of a list, recycler view, pager, tab row or of a field's suggestions.
        public static void Item(string selector, int n)
        {
            var view = Find(selector);
            RunOnUi(() =>
            {
                switch (view)
                {
                    case AbsListView list:
                        if (n >= list.ItemCount)
                        {
                            throw new InvalidOperationException(selector + " has " + list.ItemCount + " items");
                        }
                        var row = list.ItemView(n);
                        if (row.Parent != list || !TouchInput.Gesture(Screen(), row, row))
                        {
                            list.ClickRow(row, n);
                        }
                        break;
                    case RecyclerView recycler:
                        var count = recycler.GetAdapter()?.ItemCount ?? 0;
                        if (n >= count)
                        {
                            throw new InvalidOperationException(selector + " has " + count + " items");
                        }
                        var item = recycler.HolderAt(n).ItemView;
                        if (item.Parent != recycler || !TouchInput.Gesture(Screen(), item, item))
                        {
                            Click(item);
                        }
                        break;
                    case ViewPager pager:
                        pager.SetCurrentItem(n, true);
                        break;
                    case TabLayout tabs:
                        tabs.GetTabAt(n).Select();
                        break;
                    case AutoCompleteTextView field:
                        field.ChooseSuggestion(n);
                        break;
                    default:
                        throw new InvalidOperationException(selector + " has no items");
                }
            });
            WaitIdle();
        }

        // Touches down on one view's centre, moves in steps of 16 ms (UI work runs between them) and lifts on the
        // other's centre, at the pace of a finger (before the app's long-press timers fire); with hold, the finger
        // first rests as for a long press (the app's timers run meanwhile), then moves.
        public static void Drag(string fromSelector, string toSelector, bool hold = false)
        {
            var from = Find(fromSelector);
            var to = Find(toSelector);
            if (!RunOnUi(() => TouchInput.Down(Screen(), from)))
            {
                throw new InvalidOperationException(fromSelector + " is not on the screen");
            }
            if (hold)
            {
                Thread.Sleep(LongPressMillis);
                WaitIdle();
                RunOnUi(TouchInput.LongPress);
            }
            var count = RunOnUi(() => TouchInput.MovesTo(to));
            Steps(count, i => TouchInput.MoveTowards(to, i, count));
            RunOnUi(() => TouchInput.Up(to));
            WaitIdle();
        }

        // Flings a view: a recycler item with a touch helper is swiped away, a pager turns its page, anything else
        // gets the touches of a quick horizontal stroke.
        public static void Swipe(string selector, string direction)
        {
            var view = Find(selector);
            var toLeft = direction == "left";
            if (!toLeft && direction != "right")
            {
                throw new ArgumentException("swipe left or right");
            }
            var handled = RunOnUi(() =>
            {
                for (var v = view; v != null; v = v.Parent as View)
                {
                    if (v.Parent is RecyclerView recycler && recycler.TouchHelper != null)
                    {
                        return recycler.TouchHelper.Swipe(recycler.GetChildViewHolder(v), toLeft);
                    }
                    if (v is ViewPager pager)
                    {
                        pager.Swipe(toLeft);
                        return true;
                    }
                }
                return false;
            });
            if (!handled)
            {
                if (!RunOnUi(() => TouchInput.Down(Screen(), view)))
                {
                    throw new InvalidOperationException(selector + " is not on the screen");
                }
                Steps(TouchInput.StepCount, i => TouchInput.Stroke(toLeft, i));
                RunOnUi(() => TouchInput.Up(null));
            }
            WaitIdle();
        }

        // Follows a link of the page a web view shows (the page itself is not fetched).
        public static void Link(string selector, string url)
        {
            var web = Find(selector) as WebView ?? throw new InvalidOperationException(selector + " is no web view");
            RunOnUi(() => web.FollowLink(url));
            WaitIdle();
        }

        // Chooses an item of the text selection's action mode, or of the top activity's options menu.
        public static void Menu(string id)
        {
            RunOnUi(() =>
            {
                var itemId = ResourceMap.Id("id", Unquote(id).TrimStart('@'));
                if (ActionModeShown())
                {
                    var modeItem = actionMode.Menu.FindItem(itemId) ?? throw new InvalidOperationException("no action " + id);
                    actionMode.View.CustomSelectionActionModeCallback.OnActionItemClicked(actionMode, modeItem);
                    return;
                }
                var activity = Top ?? throw new InvalidOperationException("no activity");
                var item = OptionsMenu(activity).Items.FirstOrDefault(i => i.ItemId == itemId && i.Visible)
                    ?? throw new InvalidOperationException("no menu item " + id);
                SelectOption(activity, item);
            });
            WaitIdle();
        }

        // Presses the toolbar's navigation button: a drawer toggle's, else "home" of the options menu.
        public static void Up()
        {
            RunOnUi(() =>
            {
                var activity = Top ?? throw new InvalidOperationException("no activity");
                var toolbar = (activity as AppCompatActivity)?.SupportActionBar?.Toolbar;
                if (toolbar?.NavigationAction != null)
                {
                    toolbar.NavigationAction();
                    return;
                }
                SelectOption(activity, new MenuBuilder(activity).Add(Android.Resource.Id.Home, "home", true));
            });
            WaitIdle();
        }

        // The visible view tree under the root: one line a view with its type, id, text, hint, state and drawn texts.
        public static string DumpView(View root)
        {
            LayOut(root);
            var text = new StringBuilder();
            if (root is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    Dump(group.GetChildAt(i), 0, text);
                }
            }
            else
            {
                Dump(root, 0, text);
            }
            if (ActionModeShown() && actionMode.View.RootView == root)
            {
                text.AppendLine("action mode: " + string.Join(", ", actionMode.Menu.Items.Select(Describe)));
            }
            else if (Dialog == null && Top != null && root == Top.Window.DecorView)
            {
                var items = OptionsMenu(Top).Items.Where(i => i.Visible).ToList();
                if (items.Count > 0)
                {
                    text.AppendLine("menu: " + string.Join(", ", items.Select(Describe)));
                }
            }
            return text.ToString();
        }

        private static void Dump(View view, int depth, StringBuilder text)
        {
            text.Append(' ', depth * 2).Append(view.GetType().Name);
            var name = IdName(view.Id);
            if (name != null)
            {
                text.Append(" @").Append(name);
            }
            var shown = Shown(view);
            if (shown != null)
            {
                text.Append(" \"").Append(shown).Append('"');
            }
            if (view is TextView field && string.IsNullOrEmpty(field.Text) && !string.IsNullOrEmpty(field.Hint))
            {
                text.Append(" hint=\"").Append(field.Hint).Append('"');
            }
            if (view is ICheckable checkable)
            {
                text.Append(checkable.Checked ? " [x]" : " [ ]");
            }
            if (view.Selected)
            {
                text.Append(" selected");
            }
            if (!view.Enabled)
            {
                text.Append(" disabled");
            }
            var drawn = view.DrawnTexts.Where(t => !string.IsNullOrWhiteSpace(t) && t != shown).ToList();
            if (drawn.Count > 0)
            {
                text.Append(" drawn: ").Append(string.Join(", ", drawn.Select(t => "\"" + t + "\"")));
            }
            text.AppendLine();
            if (view is AutoCompleteTextView suggestions && suggestions.IsPopupShowing && suggestions.Adapter != null)
            {
                for (var i = 0; i < suggestions.Adapter.Count; i++)
                {
                    text.Append(' ', depth * 2 + 2).Append("suggestion ").Append(i).Append(": \"").Append(suggestions.Adapter.GetItem(i)).AppendLine("\"");
                }
            }
            foreach (var child in VisibleChildren(view))
            {
                Dump(child, depth + 1, text);
            }
        }

        // The open dialog's view tree, else the top activity's.
        private static View Screen()
        {
            return (Dialog != null ? Dialog.Root : Top?.Window.DecorView) ?? throw new InvalidOperationException("nothing on the screen");
        }

        // A frame, as Android runs one when views asked for layout: lays out the top activity's window and the open
        // dialog's; true when there was layout to do (the listeners it told may have posted work).
        internal static bool Frame()
        {
            var laidOut = false;
            foreach (var root in new[] { Top?.Window.DecorView, Dialog?.Root })
            {
                if (root != null && root.LayoutRequested)
                {
                    LayOut(root);
                    laidOut = true;
                }
            }
            return laidOut;
        }

        // Measures and lays the window out as the screen (1080×1920) when a view asked for it, tells the global-layout
        // listeners, then draws every visible view into a canvas that keeps their texts.
        internal static void LayOut(View root)
        {
            for (var pass = 0; pass < 3 && root.LayoutRequested; pass++)
            {
                root.Measure(View.MeasureSpec.MakeMeasureSpec(Display.ScreenWidth, MeasureSpecMode.Exactly),
                    View.MeasureSpec.MakeMeasureSpec(Display.ScreenHeight, MeasureSpecMode.Exactly));
                root.Layout(0, 0, Display.ScreenWidth, Display.ScreenHeight);
                foreach (var view in All(root).ToList())
                {
                    view.DispatchGlobalLayout();
                }
            }
            foreach (var view in All(root))
            {
                view.DrawnTexts.Clear();
            }
            var canvas = new Canvas(root.DrawnTexts);
            root.Draw(canvas);
        }

        private static IEnumerable<View> All(View view)
        {
            yield return view;
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in All(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }

        // The visible views in dump order.
        private static IEnumerable<View> Visible(View root)
        {
            foreach (var child in VisibleChildren(root))
            {
                yield return child;
                foreach (var descendant in Visible(child))
                {
                    yield return descendant;
                }
            }
        }

        // The children shown: visible ones, not a pager's other pages, not closed drawers, not moved off the window.
        private static IEnumerable<View> VisibleChildren(View view)
        {
            if (!(view is ViewGroup group))
            {
                yield break;
            }
            for (var i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (child.Visibility != ViewStates.Visible
                    || (group is ViewPager pager && pager.IsOffscreenPage(child))
                    || (group is DrawerLayout drawers && drawers.IsClosedDrawer(child))
                    || MovedOffWindow(child))
                {
                    continue;
                }
                yield return child;
            }
        }

        private static bool MovedOffWindow(View view)
        {
            if (view.TranslationX == 0 && view.TranslationY == 0)
            {
                return false;
            }
            var location = new int[2];
            view.GetLocationInWindow(location);
            return location[0] >= Display.ScreenWidth || location[1] >= Display.ScreenHeight
                || location[0] + view.Width <= 0 || location[1] + view.Height <= 0;
        }

        // The text a view shows as its own: a text view's text, a toolbar's title, a picker's value, a web page's URL.
        private static string Shown(View view)
        {
            string shown;
            switch (view)
            {
                case TextView textView:
                    shown = textView.Text;
                    break;
                case Android.Support.V7.Widget.Toolbar toolbar:
                    shown = toolbar.Title;
                    break;
                case NumberPicker picker:
                    shown = picker.Shown;
                    break;
                case WebView web:
                    shown = web.Url;
                    break;
                default:
                    shown = null;
                    break;
            }
            return string.IsNullOrEmpty(shown) ? null : shown;
        }

        // The texts a selector can name a view by: what it shows or draws, and a hint.
        private static IEnumerable<string> Texts(View view)
        {
            var texts = view.DrawnTexts.Append(Shown(view));
            return (view is TextView field ? texts.Append(field.Hint) : texts).Where(t => t != null);
        }

        private static string IdName(int id)
        {
            return id != -1 && ResourceMap.Kind(id) == "id" ? ResourceMap.Name(id) : null;
        }

        private static string Describe(MenuBuilder.Item item)
        {
            return "@" + (IdName(item.ItemId) ?? item.ItemId.ToString()) + (string.IsNullOrEmpty(item.Title) ? string.Empty : " \"" + item.Title + "\"");
        }

        // The click of a view the finger cannot reach: its own, a list row's, or the nearest clickable ancestor's.
        private static void Click(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.Parent is AbsListView list)
                {
                    list.ClickRow(v, list.IndexOfChild(v));
                    return;
                }
                if (v.PerformClick())
                {
                    return;
                }
            }
            throw new InvalidOperationException(view + " does not respond to a click");
        }

        private static void LongClick(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.PerformLongClick())
                {
                    return;
                }
            }
            throw new InvalidOperationException(view + " does not respond to a long click");
        }

        // Runs the steps of a stroke on the UI thread one by one, letting the app's UI work run between them.
        private static void Steps(int count, Action<int> step)
        {
            for (var i = 1; i <= count; i++)
            {
                var n = i;
                RunOnUi(() => step(n));
                Thread.Sleep(16);
            }
        }

        private static bool ActionModeShown()
        {
            return actionMode != null && !actionMode.Finished && actionMode.View.IsShown && actionMode.View.RootView == Screen();
        }

        // The options menu as the activity and its fragments make and prepare it now (empty when they show none).
        private static MenuBuilder OptionsMenu(Activity activity)
        {
            var menu = new MenuBuilder(activity);
            var fragments = MenuFragments(activity).ToList();
            var shown = activity.OnCreateOptionsMenu(menu) || fragments.Count > 0;
            foreach (var fragment in fragments)
            {
                fragment.OnCreateOptionsMenu(menu, activity.MenuInflater);
            }
            shown = activity.OnPrepareOptionsMenu(menu) && shown;
            foreach (var fragment in fragments)
            {
                fragment.OnPrepareOptionsMenu(menu);
            }
            if (!shown)
            {
                menu.Clear();
            }
            return menu;
        }

        private static void SelectOption(Activity activity, IMenuItem item)
        {
            if (!activity.OnOptionsItemSelected(item))
            {
                MenuFragments(activity).Any(f => f.OnOptionsItemSelected(item));
            }
        }

        private static IEnumerable<Android.Support.V4.App.Fragment> MenuFragments(Activity activity)
        {
            return activity is FragmentActivity host ? MenuFragments(host.SupportFragmentManager) : Enumerable.Empty<Android.Support.V4.App.Fragment>();
        }

        private static IEnumerable<Android.Support.V4.App.Fragment> MenuFragments(Android.Support.V4.App.FragmentManager manager)
        {
            foreach (var fragment in manager.Fragments.ToList())
            {
                if (fragment.State < FragmentState.Created || fragment.Detached || !fragment.MenuVisible)
                {
                    continue;
                }
                if (fragment.HasOptionsMenu)
                {
                    yield return fragment;
                }
            }
        }
    }
}
