/*
 * Home-screen widget provider that, on each update broadcast, shows the current budget's balance,
 * spending and remaining planned expenses. Amounts are rounded, formatted by the currency service
 * and drawn into bitmaps with a bundled font, while the labels stay plain text. Tapping either the
 * logged-in or the logged-out layout opens the launcher activity. The update goes to every
 * instance of this provider through its ComponentName rather than to the given appWidgetIds, and
 * the elapsed time is written to the console.
 */
using System;
using System.Diagnostics;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Evderen.Services.CommonLogic.Budgeting;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;

namespace EvdeRen.Droid.Widget
{
    [BroadcastReceiver(Label = "EvdeRen", Name = "com.torrovan.evderen.material.EvdeRenWidget")]
    [IntentFilter(new string[] { "android.appwidget.action.APPWIDGET_UPDATE" })]
    [MetaData("android.appwidget.provider", Resource = "@xml/widget_info")]
    public class EvdeRenWidget : AppWidgetProvider
    {
        ICurrencyService currencyService;
        IBudgetController budgetController;
        RemoteViews remoteView;
        ComponentName thisWidget;

        // Services are resolved on every update because a receiver instance handles only a single
        // broadcast.
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            Stopwatch sw = Stopwatch.StartNew();

            currencyService = IoCContainer.Container.Resolve<ICurrencyService>();
            budgetController = IoCContainer.Container.Resolve<IBudgetController>();

            // The ComponentName is built from the Java class name of this type, so UpdateAppWidget
            // updates every placed instance of the widget.
            thisWidget = new ComponentName(context, Java.Lang.Class.FromType(typeof(EvdeRenWidget)).Name);

            Intent i = new Intent(context, typeof(LauncherActivity));
            i.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            // NewTask is required because the activity is started outside an activity context, and
            // ClearTop brings an existing launcher back to the top. Request code and flags are
            // both 0.
            PendingIntent pendingintent = PendingIntent.GetActivity(context, 0, i, 0);

            remoteView = new RemoteViews(context.PackageName, Resource.Layout.EvdeRenWidget);
            remoteView.SetOnClickPendingIntent(Resource.Id.widgetNotLoginLayout, pendingintent);
            remoteView.SetOnClickPendingIntent(Resource.Id.widgetLoginLayout, pendingintent);

            BudgetData data = budgetController.GetCurrentBudget();

            // Math.Round rounds half to even by default, so 2.5 becomes 2 and 3.5 becomes 4 before
            // formatting.
            string cur = currencyService.FormatMoney(Math.Round(data.CurrentBalance), null);
            string exp = currencyService.FormatMoney(Math.Round(data.CurrentSpendings), null);
            string rest = currencyService.FormatMoney(Math.Round(data.RestExpenseBudget), null);

            remoteView.SetTextViewText(Resource.Id.currentBalanceLbl, EvdeRen.Data.Text.Current.BalanceLbl);
            remoteView.SetTextViewText(Resource.Id.currentExpensesLbl, EvdeRen.Data.Text.Current.ExpenseLbl);
            remoteView.SetTextViewText(Resource.Id.plannedExpensesLbl, EvdeRen.Data.Text.Current.PlannedExpensesLbl);
            // The values are drawn as bitmaps so they can use the bundled Roboto font at 14 in the
            // main text color, which the text views here do not get.
            Bitmap currBalance = GetFontBitmap(context, cur, context.Resources.GetColor(Resource.Color.maintextcolor), 14f);
            Bitmap curExp = GetFontBitmap(context, exp, context.Resources.GetColor(Resource.Color.maintextcolor), 14f);
            Bitmap restExp = GetFontBitmap(context, rest, context.Resources.GetColor(Resource.Color.maintextcolor), 14f);
            remoteView.SetImageViewBitmap(Resource.Id.currentBalanceValue, currBalance);
            remoteView.SetImageViewBitmap(Resource.Id.currentExpensesValue, curExp);
            remoteView.SetImageViewBitmap(Resource.Id.plannedExpensesValue, restExp);


            appWidgetManager.UpdateAppWidget(thisWidget, remoteView);

            sw.Stop();
            Console.WriteLine(string.Format("********** EvdeRen Widget OnUpdate Ms = {0}", sw.ElapsedMilliseconds));
        }

        // Creates a broadcast PendingIntent that targets this provider with the given action,
        // using request code 0.
        protected PendingIntent getPendingSelfIntent(Context context, string action)
        {
            Intent intent = new Intent(context, typeof(EvdeRenWidget));
            intent.SetAction(action);
            return PendingIntent.GetBroadcast(context, 0, intent, 0);
        }

        // Converts the size with MultipleScreens.DpToPx, measures the text width and sizes the
        // bitmap to fit. The baseline sits at fontSizePX, and the rest of the height below it is
        // left for descenders.
        public static Bitmap GetFontBitmap(Context context, string text, Color color, float fontSizeSP)
        {
            int fontSizePX = MultipleScreens.DpToPx(fontSizeSP);

            Paint paint = new Paint();
            Typeface tf = TypeFaces.GetTypeFace(context, "Roboto-Regular.ttf");
            paint.AntiAlias = true;
            paint.SetTypeface(tf);
            paint.Color = color;
            paint.TextSize = fontSizePX;
            int width = (int)paint.MeasureText(text);
            // The height leaves room below the baseline. Example: if DpToPx returns 42, the height
            // is 42 / 0.75 = 56, leaving 14 px under a baseline at 42.
            int height = (int)(fontSizePX / 0.75);
            Bitmap textImage = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(textImage);
            canvas.DrawText(text, 0, fontSizePX, paint);
            return textImage;
        }
    }
}
