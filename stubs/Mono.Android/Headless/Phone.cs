// Stand-in of Android: the headless phone. It starts the app as the launcher would, keeps the activity
// back stack, runs the one UI thread, starts services, delivers broadcasts, keeps alarms, notifications,
// toasts and the widget, and answers only when the app's background work has settled.
using System;
using System.Collections.Generic;
using System.Globalization;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;

namespace Android.Headless
{
    public static partial class Phone
    {
        private const int QuietMillis = 30;
        private const int IdleTimeoutMillis = 30000;
        private const long DelayHorizonMillis = 10000;
        private const string SmsReceived = "android.provider.Telephony.SMS_RECEIVED";
        private const string PushReceive = "com.google.android.c2dm.intent.RECEIVE";
        private const string LocaleChanged = "android.intent.action.LOCALE_CHANGED";

        private static readonly List<Record> stack = new List<Record>();
        private static readonly List<(IPhoneDialog Dialog, Activity Owner)> dialogs = new List<(IPhoneDialog, Activity)>();
        private static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        private static readonly List<(long At, PendingIntent Operation)> alarms = new List<(long, PendingIntent)>();
        private static readonly Dictionary<int, Notification> notifications = new Dictionary<int, Notification>();
        private static readonly List<InboxMessage> inbox = new List<InboxMessage>();
        private static readonly List<string> notices = new List<string>();
        private static UiQueue queue;
        private static BackgroundWork background;

        // The app's assembly, given to Start.
        public static Assembly App { get; private set; }

        // Texts of the toasts shown since the last dump (Toast.Show adds them).
        public static List<string> Toasts { get; } = new List<string>();

        // The posted notifications, as "title: text".
        public static IList<string> Notifications => notifications.Values.Select(n => n.Title + ": " + n.Text).ToList();

        // The pending alarms, numbered from 1 for Fire.
        public static IList<string> Alarms => alarms.Select((a, n) => (n + 1) + ": " + DateTimeOffset.FromUnixTimeMilliseconds(a.At).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + Describe(a.Operation.Intent)).ToList();

        public static Activity Top => stack.LastOrDefault()?.Activity;

        // The open dialog of the top activity, if any: a dialog shows in its own activity's window.
        public static IPhoneDialog Dialog => dialogs.LastOrDefault(d => d.Owner == Top).Dialog;

        internal static Resources Resources { get; private set; }

        internal static ContentResolver ContentResolver { get; } = new ContentResolver();

        internal static PackageManager PackageManager { get; } = new PackageManager();

        internal static AssetManager Assets { get; } = new AssetManager();

        internal static string DeviceId { get; private set; }

        internal static int[] WidgetIds { get; private set; } = new int[0];

        internal static RemoteViews WidgetViews { get; set; }

        // Starts the app: its [Application] class, then its launcher activity; smsFile, when given, becomes the
        // inbox, one message a line as FROM<TAB>TEXT, oldest first (else the inbox kept in the data folder stays).
        public static void Start(Assembly app, string dataDir, string smsFile = null)
        {
            App = app;
            Application.DataFolder = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(Application.DataFolder);
            DeviceId = string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(Application.DataFolder)).Take(8).Select(b => (b % 100).ToString("00"))).Substring(0, 15);
            Resources = new Resources(Path.Combine(AppContext.BaseDirectory, "Resources"));
            if (smsFile != null)
            {
                var lines = File.ReadAllLines(smsFile).Where(l => l.Contains('\t')).ToList();
                var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                File.WriteAllLines(InboxFile, lines.Select((line, n) => (now - (lines.Count - n) * 60000L) + "\t" + line));
            }
            if (File.Exists(InboxFile))
            {
                foreach (var parts in File.ReadAllLines(InboxFile).Select(line => line.Split('\t', 3)))
                {
                    inbox.Add(new InboxMessage(inbox.Count + 1, parts[1], parts[2], long.Parse(parts[0])));
                }
            }
            queue = new UiQueue(Crashed);
            background = new BackgroundWork();
            Looper.MainLooper = new Looper(queue);
            // The libraries' module initializers register their Java sides before the app can call them.
            foreach (var name in app.GetReferencedAssemblies())
            {
                RuntimeHelpers.RunModuleConstructor(Assembly.Load(name).ManifestModule.ModuleHandle);
            }
            RunOnUi(() =>
            {
                var type = Manifest.ApplicationType ?? typeof(Application);
                var handleConstructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
                var application = (Application)(handleConstructor != null
                    ? handleConstructor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : Activator.CreateInstance(type, true));
                Application.Context = application;
                application.OnCreate();
                StartActivity(application, new Intent(application, Manifest.MainLauncher), -1);
            });
            WaitIdle();
        }

        // Ends the phone once the app has settled, so that a fresh one can start.
        public static void Stop()
        {
            WaitIdle();
            queue?.Stop();
            background?.Dispose();
            queue = null;
            background = null;
            Looper.MainLooper = null;
            Application.Context = null;
            Manifest.Reset();
            stack.Clear();
            dialogs.Clear();
            services.Clear();
            alarms.Clear();
            notifications.Clear();
            inbox.Clear();
            notices.Clear();
            Toasts.Clear();
            WidgetIds = new int[0];
            WidgetViews = null;
        }

        public static void RunOnUi(Action action)
        {
            RunOnUi<object>(() =>
            {
                action();
                return null;
            });
        }

        public static T RunOnUi<T>(Func<T> func)
        {
            if (queue.IsUiThread)
            {
                return func();
            }
            var result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                queue.Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, 0);
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
            }
            return result;
        }

        // Returns when the UI queue is empty and the app's background work (a timer it has just set to fire within
        // a second or so included) has settled for a quiet moment, laying out windows that asked for it and running
        // due delayed posts meanwhile.
        public static void WaitIdle()
        {
            if (queue == null || queue.IsUiThread)
            {
                return;
            }
            var horizon = queue.Clock + DelayHorizonMillis;
            var watch = Stopwatch.StartNew();
            var quietSince = -1L;
            while (watch.ElapsedMilliseconds < IdleTimeoutMillis)
            {
                if (!queue.Idle || background.Busy)
                {
                    quietSince = -1;
                }
                else
                {
                    if (quietSince < 0)
                    {
                        quietSince = watch.ElapsedMilliseconds;
                    }
                    if (watch.ElapsedMilliseconds - quietSince >= QuietMillis)
                    {
                        if (RunOnUi(Frame))
                        {
                            quietSince = -1;
                            continue;
                        }
                        if (!queue.ReleaseDelayed(horizon))
                        {
                            return;
                        }
                        quietSince = -1;
                    }
                }
                Thread.Sleep(5);
            }
            Console.Error.WriteLine("phone: the app is still busy after " + IdleTimeoutMillis / 1000 + " s");
            background.Settle();
        }

        // Starts an activity of the app by class name (Java name, full or short C# name) with string extras.
        public static void StartActivity(string className, IDictionary<string, string> extras)
        {
            var type = Manifest.TypeOf(className) ?? Manifest.Types.Single(t => t.Name == className && typeof(Activity).IsAssignableFrom(t));
            RunOnUi(() =>
            {
                var intent = new Intent(Application.Context, type);
                foreach (var extra in extras)
                {
                    intent.PutExtra(extra.Key, extra.Value);
                }
                StartActivity(Top ?? Application.Context, intent, -1);
            });
            WaitIdle();
        }

        // Presses back: cancels the open dialog, else goes to the top activity as a key press.
        public static void Back()
        {
            RunOnUi(() =>
            {
                if (Dialog != null)
                {
                    Dialog.Cancel();
                }
                else if (Top != null)
                {
                    var top = Top;
                    top.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
                    top.OnKeyUp(Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back));
                }
            });
            WaitIdle();
        }

        // The user goes to the home screen: the app's top activity pauses and stops.
        public static void Home()
        {
            RunOnUi(() => Stop(stack.Last()));
            WaitIdle();
        }

        // The user comes back to the app (its icon or the recent apps): its top activity starts and resumes.
        public static void Return()
        {
            RunOnUi(() => Resume(stack.Last()));
            WaitIdle();
        }

        // An SMS arrives: it goes into the inbox and out as the SMS_RECEIVED broadcast.
        public static void Sms(string from, string text)
        {
            RunOnUi(() =>
            {
                var message = new InboxMessage(inbox.Count + 1, from, text, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                lock (inbox)
                {
                    inbox.Add(message);
                    File.AppendAllLines(InboxFile, new[] { message.Date + "\t" + from + "\t" + text });
                }
                var extras = new Bundle();
                extras.Put("messages", new[] { new SmsMessage(message.From, message.Text, message.Date) });
                SendBroadcast(new Intent(SmsReceived).PutExtras(extras));
            });
            WaitIdle();
        }

        // A push message arrives at the app's push listener service, on a worker thread as GCM delivers it.
        public static void Push(IDictionary<string, string> data)
        {
            var bundle = new Bundle();
            foreach (var pair in data)
            {
                bundle.PutString(pair.Key, pair.Value);
            }
            var service = RunOnUi(() => GetService(Manifest.Handlers(PushReceive, null, null).Single()));
            var receive = service.GetType().GetMethod("OnMessageReceived", new[] { typeof(string), typeof(Bundle) });
            Task.Run(() => Guard(() => receive.Invoke(service, new object[] { "headless", bundle })));
            WaitIdle();
        }

        // The user picks the phone's language in its settings (a culture name, e.g. ru-RU): the UI thread's
        // culture changes until the phone stops, the app hears LOCALE_CHANGED, and its activities that do not
        // handle a locale change themselves are re-created: the resumed one now, the others when they come back.
        public static void SetLocale(string name)
        {
            RunOnUi(() =>
            {
                CultureInfo.CurrentCulture = CultureInfo.CreateSpecificCulture(name);
                SendBroadcast(new Intent(LocaleChanged));
                foreach (var record in stack.Where(r => !(r.Activity.GetType().GetCustomAttribute<ActivityAttribute>()?.ConfigurationChanges.HasFlag(ConfigChanges.Locale) ?? false)))
                {
                    record.Stale = true;
                }
                Post(() =>
                {
                    if (stack.LastOrDefault()?.State == State.Resumed)
                    {
                        Resume(stack.Last());
                    }
                });
            });
            WaitIdle();
        }

        // Delivers pending alarm n (from 1) now.
        public static void Fire(int n)
        {
            RunOnUi(() =>
            {
                var alarm = alarms[n - 1];
                alarms.RemoveAt(n - 1);
                alarm.Operation.Send();
            });
            WaitIdle();
        }

        // Taps posted notification n (from 1, as Notifications lists them): its intent is sent.
        public static void OpenNotification(int n)
        {
            RunOnUi(() => notifications.Values.ElementAt(n - 1).ContentIntent.Send());
            WaitIdle();
        }

        // Places the app's widget (once), asks it to update and returns its texts.
        public static string Widget()
        {
            RunOnUi(() =>
            {
                WidgetIds = new[] { 1 };
                var provider = Manifest.Types.Single(t => typeof(AppWidgetProvider).IsAssignableFrom(t));
                var intent = new Intent(Application.Context, provider).SetAction(AppWidgetManager.ActionAppwidgetUpdate);
                intent.PutExtra("appWidgetIds", WidgetIds);
                SendBroadcast(intent);
            });
            WaitIdle();
            var views = WidgetViews;
            if (views == null)
            {
                return "widget: (nothing shown)";
            }
            return "widget:\n" + string.Join("\n", views.Texts.Select(t => "  " + (ResourceMap.Name(t.Key) ?? t.Key.ToString()) + ": " + t.Value));
        }

        // Runs one driver command and returns what to print: its own output, then the screen.
        public static string Execute(string commandLine)
        {
            var words = Words(commandLine);
            if (words.Count == 0)
            {
                return string.Empty;
            }
            var args = words.Skip(1).ToArray();
            string output = null;
            try
            {
                switch (words[0])
                {
                    case "dump":
                        break;
                    case "start":
                        StartActivity(args[0], Pairs(args.Skip(1)));
                        break;
                    case "back":
                        Back();
                        break;
                    case "home":
                        Home();
                        break;
                    case "return":
                        Return();
                        break;
                    case "alarms":
                        output = Alarms.Count == 0 ? "alarms: none" : string.Join("\n", Alarms);
                        break;
                    case "fire":
                        Fire(int.Parse(args[0]));
                        break;
                    case "notification":
                        OpenNotification(int.Parse(args[0]));
                        break;
                    case "sms":
                        Sms(Unquote(args[0]), Unquote(commandLine.Trim().Substring(3).TrimStart().Substring(args[0].Length).Trim()));
                        break;
                    case "push":
                        Push(Pairs(args));
                        break;
                    case "locale":
                        SetLocale(args[0]);
                        break;
                    case "widget":
                        output = Widget();
                        break;
                    case "dialog":
                        OnDialog(dialog =>
                        {
                            if (args[0] == "item")
                            {
                                dialog.Item(int.Parse(args[1]));
                            }
                            else
                            {
                                dialog.Answer(args[0]);
                            }
                        });
                        break;
                    case "date":
                        OnDialog(dialog => dialog.Date(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2])));
                        break;
                    default:
                        output = ExecuteViewCommand(words[0], args);
                        if (output == null)
                        {
                            return "unknown command: " + words[0];
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                output = "error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException.Message : e.Message);
            }
            return (string.IsNullOrEmpty(output) ? string.Empty : output + "\n") + Dump();
        }

        // The screen: the top activity, the open dialog or the activity's views, then what happened
        // since the last dump (toasts, notifications, links opened, crashes).
        public static string Dump()
        {
            return RunOnUi(() =>
            {
                var text = new StringBuilder();
                text.AppendLine("activity: " + (Top?.GetType().Name ?? "(none)"));
                var root = Dialog != null ? Dialog.Root : Top?.Window.DecorView;
                if (Dialog != null)
                {
                    text.AppendLine("dialog: " + Dialog.GetType().Name);
                }
                if (root != null)
                {
                    text.AppendLine(DumpView(root).TrimEnd());
                }
                foreach (var toast in Toasts)
                {
                    text.AppendLine("toast: " + toast);
                }
                foreach (var notice in notices)
                {
                    text.AppendLine(notice);
                }
                Toasts.Clear();
                notices.Clear();
                return text.ToString().TrimEnd();
            });
        }

        public static void ShowDialog(IPhoneDialog dialog)
        {
            DismissDialog(dialog);
            dialogs.Add((dialog, (dialog as Dialog)?.Context as Activity ?? Top));
        }

        public static void DismissDialog(IPhoneDialog dialog)
        {
            dialogs.RemoveAll(d => d.Dialog == dialog);
        }

        internal static string DataPath(string folder)
        {
            var path = Path.Combine(Application.DataFolder, folder);
            Directory.CreateDirectory(path);
            return path;
        }

        // The inbox as the phone keeps it in its data folder, one message a line as DATE<TAB>FROM<TAB>TEXT.
        private static string InboxFile => Path.Combine(Application.DataFolder, "sms-inbox");

        internal static IEnumerable<InboxMessage> Inbox()
        {
            lock (inbox)
            {
                return inbox.OrderByDescending(m => m.Date).ToList();
            }
        }

        static partial void GetViewService(string name, Context context, ref Java.Lang.Object service);

        internal static Java.Lang.Object GetSystemService(string name, Context context)
        {
            switch (name)
            {
                case Context.AlarmService:
                    return new AlarmManager();
                case Context.NotificationService:
                    return new NotificationManager();
                case Context.TelephonyService:
                    return new TelephonyManager();
                case Context.VibratorService:
                    return new Vibrator();
            }
            Java.Lang.Object service = null;
            GetViewService(name, context, ref service);
            return service;
        }

        // Runs the action now on the UI thread, else queues it there (dropped once the phone is off).
        internal static void RunOnUiThread(Action action)
        {
            var current = queue;
            if (current == null)
            {
                return;
            }
            if (current.IsUiThread)
            {
                action();
            }
            else
            {
                current.Post(action, 0);
            }
        }

        // Resolves the intent now (an app's activity, a mail the phone's mail app takes, or a web link the
        // phone's browser opens) and starts the activity on the UI thread once the caller's work is done.
        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            var type = intent.Component ?? Manifest.Handlers(intent.Action, intent.Data?.Scheme, "android.intent.category.DEFAULT").FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t));
            var mail = intent.Action == Intent.ActionChooser ? intent.Extras?.Get(Intent.ExtraIntent) as Intent : intent;
            if (type == null && mail?.Action == Intent.ActionSend)
            {
                Post(() => notices.Add(Mail(mail)));
                return;
            }
            if (type == null)
            {
                var scheme = intent.Data?.Scheme;
                if (intent.Action != Intent.ActionView || (scheme != "http" && scheme != "https"))
                {
                    throw new ActivityNotFoundException("No Activity found to handle " + Describe(intent));
                }
                Post(() => notices.Add("opened: " + intent.Data));
                return;
            }
            var caller = stack.LastOrDefault(r => r.Activity == from);
            Post(() => Launch(type, intent, caller, requestCode));
        }

        internal static void Finish(Activity activity)
        {
            activity.IsFinishing = true;
            Post(() =>
            {
                var record = stack.FirstOrDefault(r => r.Activity == activity);
                if (record != null)
                {
                    End(record, true);
                }
            });
        }

        internal static ComponentName StartService(Intent intent)
        {
            var type = intent.Component ?? Manifest.Handlers(intent.Action, null, null).First(t => typeof(Service).IsAssignableFrom(t));
            Post(() => GetService(type).HandleStart(intent));
            return new ComponentName(Manifest.NameOf(type));
        }

        // Delivers a broadcast on the UI thread to a new instance of each receiver the manifest declares for it.
        internal static void SendBroadcast(Intent intent)
        {
            var declared = Manifest.Receivers(intent).ToList();
            Post(() =>
            {
                foreach (var type in declared)
                {
                    ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application.Context, intent);
                }
            });
        }

        internal static void Notify(int id, Notification notification)
        {
            RunOnUiThread(() =>
            {
                notifications[id] = notification;
                notices.Add("notification: " + notification.Title + ": " + notification.Text);
            });
        }

        // Something the user hears or sees outside the app's windows, for the next dump.
        internal static void Notice(string text)
        {
            RunOnUiThread(() => notices.Add(text));
        }

        internal static void CancelNotifications()
        {
            RunOnUiThread(notifications.Clear);
        }

        // An alarm replaces one for the same pending intent (same kind, request code and target).
        internal static void SetAlarm(long triggerAtMillis, PendingIntent operation)
        {
            RunOnUiThread(() =>
            {
                CancelAlarm(operation);
                alarms.Add((triggerAtMillis, operation));
            });
        }

        internal static void CancelAlarm(PendingIntent operation)
        {
            RunOnUiThread(() => alarms.RemoveAll(a => a.Operation.Matches(operation)));
        }

        // Queues work on the UI thread after what is queued already (dropped once the phone is off).
        private static void Post(Action action)
        {
            queue?.Post(action, 0);
        }

        private static void Launch(Type type, Intent intent, Record caller, int requestCode)
        {
            var launchMode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? LaunchMode.Multiple;
            var previous = stack.LastOrDefault();
            var existing = stack.LastOrDefault(r => r.Activity.GetType() == type && !r.Activity.IsFinishing);
            if (existing != null && (intent.Flags.HasFlag(ActivityFlags.ClearTop) || launchMode == LaunchMode.SingleTask))
            {
                Pause(previous);
                foreach (var above in stack.Skip(stack.IndexOf(existing) + 1).Reverse().ToList())
                {
                    End(above, false);
                }
                if (intent.Flags.HasFlag(ActivityFlags.SingleTop) || launchMode != LaunchMode.Multiple)
                {
                    Resume(existing);
                    return;
                }
                End(existing, false);
            }
            else if (previous != null && previous == existing && (intent.Flags.HasFlag(ActivityFlags.SingleTop) || launchMode != LaunchMode.Multiple))
            {
                return;
            }
            Pause(previous);
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            var record = new Record(activity, caller, requestCode);
            stack.Add(record);
            activity.OnCreate(null);
            activity.OnStart();
            activity.OnResume();
            record.State = State.Resumed;
            if (previous != null && stack.Contains(previous))
            {
                Stop(previous);
            }
        }

        // Takes an activity off the stack: the one below comes back when asked (with this one's result, if
        // it asked for one), then this one stops and is destroyed.
        private static void End(Record record, bool resumeBelow)
        {
            var wasTop = record == stack.LastOrDefault();
            Pause(record);
            stack.Remove(record);
            if (record.RequestCode >= 0 && record.Caller != null)
            {
                record.Caller.Results.Add((record.RequestCode, record.Activity.ResultCode, record.Activity.ResultData));
            }
            if (resumeBelow && wasTop && stack.Count > 0)
            {
                Resume(stack.Last());
            }
            Stop(record);
            record.Activity.IsFinishing = true;
            record.Activity.OnDestroy();
            record.Activity.IsDestroyed = true;
        }

        private static void Pause(Record record)
        {
            if (record?.State == State.Resumed)
            {
                record.Activity.OnPause();
                record.State = State.Paused;
            }
        }

        private static void Stop(Record record)
        {
            Pause(record);
            if (record.State == State.Paused)
            {
                record.Activity.OnStop();
                record.State = State.Stopped;
            }
        }

        private static void Resume(Record record)
        {
            if (record.Stale)
            {
                Recreate(record);
            }
            if (record.State == State.Stopped)
            {
                record.Activity.OnStart();
            }
            foreach (var result in record.Results.ToList())
            {
                record.Results.Remove(result);
                record.Activity.OnActivityResult(result.RequestCode, result.ResultCode, result.Data);
            }
            if (record.State != State.Resumed)
            {
                record.Activity.OnResume();
                record.State = State.Resumed;
            }
        }

        // Relaunches an activity after a configuration change, as Android does: it stops, saves its state and is
        // destroyed, and a new one is created from its intent and that state and started.
        private static void Recreate(Record record)
        {
            var old = record.Activity;
            Stop(record);
            var saved = new Bundle();
            old.OnSaveInstanceState(saved);
            old.OnDestroy();
            old.IsDestroyed = true;
            dialogs.RemoveAll(d => d.Owner == old);
            record.Activity = (Activity)Activator.CreateInstance(old.GetType(), true);
            record.Activity.Intent = old.Intent;
            record.Stale = false;
            record.Activity.OnCreate(saved);
            record.Activity.OnStart();
            record.State = State.Paused;
        }

        private static Service GetService(Type type)
        {
            if (!services.TryGetValue(type, out var service))
            {
                service = (Service)Activator.CreateInstance(type, true);
                services[type] = service;
            }
            return service;
        }

        private static void OnDialog(Action<IPhoneDialog> action)
        {
            RunOnUi(() => action(Dialog ?? throw new InvalidOperationException("No dialog is open")));
            WaitIdle();
        }

        // Runs background work of the phone's own making; what it throws is the app's crash.
        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Crashed(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        private static void Crashed(Exception e)
        {
            Console.Error.WriteLine("phone: the app crashed: " + e);
            RunOnUiThread(() => notices.Add("crash: " + e.GetType().Name + ": " + e.Message));
        }

        // What the phone's mail app is given to send.
        private static string Mail(Intent intent)
        {
            var to = intent.Extras?.Get(Intent.ExtraEmail);
            var attachment = intent.Extras?.Get(Intent.ExtraStream)?.ToString();
            return "mail: to=" + (to is string[] addresses ? string.Join(",", addresses) : to)
                + " subject=" + intent.GetStringExtra(Intent.ExtraSubject)
                + " attachment=" + (attachment != null && attachment.StartsWith("file://") ? attachment.Substring(7) : attachment)
                + " text=" + intent.GetStringExtra(Intent.ExtraText);
        }

        private static string Describe(Intent intent)
        {
            return intent.Component?.Name ?? ("Intent { act=" + intent.Action + (intent.Data != null ? " dat=" + intent.Data : string.Empty) + " }");
        }

        // Splits a command line at spaces outside double quotes; quotes stay on their word.
        private static List<string> Words(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            var quoted = false;
            foreach (var c in line.Trim() + " ")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                if (c == ' ' && !quoted)
                {
                    if (word.Length > 0)
                    {
                        words.Add(word.ToString());
                        word.Clear();
                    }
                }
                else
                {
                    word.Append(c);
                }
            }
            return words;
        }

        private static Dictionary<string, string> Pairs(IEnumerable<string> words)
        {
            return words.Select(w => w.Split('=', 2)).ToDictionary(p => p[0], p => Unquote(p[1]));
        }

        private static string Unquote(string text)
        {
            return text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\"") ? text.Substring(1, text.Length - 2) : text;
        }

        internal sealed class InboxMessage
        {
            public InboxMessage(long id, string from, string text, long date)
            {
                Id = id;
                From = from;
                Text = text;
                Date = date;
            }

            public long Id { get; }

            public string From { get; }

            public string Text { get; }

            public long Date { get; }
        }

        private enum State
        {
            Created,
            Resumed,
            Paused,
            Stopped
        }

        private sealed class Record
        {
            public Record(Activity activity, Record caller, int requestCode)
            {
                Activity = activity;
                Caller = caller;
                RequestCode = requestCode;
            }

            public Activity Activity { get; set; }

            // Re-created when it next comes back (a configuration change it does not handle happened meanwhile).
            public bool Stale { get; set; }

            public Record Caller { get; }

            public int RequestCode { get; }

            public State State { get; set; }

            public List<(int RequestCode, Result ResultCode, Intent Data)> Results { get; } = new List<(int, Result, Intent)>();
        }
    }
}
