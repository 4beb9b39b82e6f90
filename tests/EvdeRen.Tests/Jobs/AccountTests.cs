/*
 * End-to-end tests that drive the app on a headless Phone. Each test starts it through AppHarness,
 * sometimes with a server data folder prepared in advance. A test opens activities, types and taps
 * views by id, and reads Phone.Dump(). It resolves the app's services to check settings and
 * licence state, and calls them on the UI thread followed by Phone.WaitIdle. Server-side results
 * are read from state.json through State.Load only after the using block has stopped the app.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Headless;
using EvdeRen.Backend;
using EvdeRen.Logic;
using EvdeRen.Logic.Authorization;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Purchases;
using EvdeRen.Premium;
using EvdeRen.Purchases;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.RemoteConfig;
using Logic.RemoteConfig.Settings;
using Newtonsoft.Json.Linq;
using Proto;
using Xamarin.InAppBilling;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    // The cloud account, sync, premium and sale jobs of a user the licence server
    // refuses, and the rules under them: each premium path goes as far as its check and stops there.
    public class AccountTests
    {
        /// <summary>
        /// ServerWithUser registers these credentials, and most log-in tests use them.
        /// </summary>
        private const string Email = "ann@example.com";
        private const string Password = "secret1";

        [Fact]
        public void LogInWithoutLicenceOpensThePitchAndCancellingItLogsOut()
        {
            using (var app = AppHarness.Start(serverData: ServerWithUser()))
            {
                LogIn(Email, Password);

                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                // The from_screen extra records which screen opened the pitch. The -1 default
                // would show that the extra is missing.
                Assert.Equal((int)PremiumFromScreenEnum.LogIn, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                Phone.Tap("@closeButton");

                Assert.Contains("\"Your subscription has ended; sync is off\"", Phone.Dump());
                // Closing the pitch logs the user out: the sync e-mail is left as an empty string.
                Assert.Equal(string.Empty, AppHarness.Resolve<ISettingsService>().EmailForSync);
                Assert.False(AppHarness.Resolve<ILicenseManager>().HasLicense);
            }
        }

        [Fact]
        public void LogInRefusesAnEmptyFieldAndShowsTheServersErrorForAWrongPasswordOrUnknownEmail()
        {
            using (var app = AppHarness.Start(serverData: ServerWithUser()))
            {
                // With an empty password the app gives its own message, and the positive button
                // dismisses each dialog before the next try.
                LogIn(Email, string.Empty);
                Assert.Contains("\"Fill in all fields\"", Phone.Dump());
                Phone.Tap("@btnPositiveAction");

                // A wrong password and an unknown e-mail get different messages from the server.
                LogIn(Email, "wrong");
                Assert.Contains("\"Wrong e-mail or password\"", Phone.Dump());
                Phone.Tap("@btnPositiveAction");

                LogIn("bob@example.com", Password);
                Assert.Contains("\"There is no account with this e-mail\"", Phone.Dump());
                Assert.Equal(string.Empty, AppHarness.Resolve<ISettingsService>().EmailForSync);
            }
        }

        [Fact]
        public void ForgottenPasswordMailsAKnownUserAndShowsTheServersErrorForAnUnknownOne()
        {
            var serverData = ServerWithUser();
            using (var app = AppHarness.Start(serverData: serverData))
            {
                Phone.StartActivity("LoginActivity", new Dictionary<string, string>());
                // The typed address differs from the registered one only in the case of its first
                // letter. The outbox check at the end shows the user was still found.
                Phone.Type("@emailField", "Ann@example.com");
                Phone.Tap("@forgot_password");
                Assert.Contains("\"Check your e-mail\"", Phone.Dump());
                Phone.Tap("@btnPositiveAction");

                Phone.Type("@emailField", "bob@example.com");
                Phone.Tap("@forgot_password");
                Assert.Contains("\"There is no account with this e-mail\"", Phone.Dump());
            }
            // Exactly one mail was sent, to the stored address; the unknown address got none.
            Assert.Equal(new[] { Email }, State.Load(Path.Combine(serverData, "state.json")).Outbox.Select(m => m.To));
        }

        [Fact]
        public void SignUpWithoutLicenceOpensThePitchAndRegistersNobody()
        {
            // An empty server folder, with no users registered.
            var serverData = AppHarness.NewFolder("server");
            using (var app = AppHarness.Start(serverData: serverData))
            {
                Phone.StartActivity("SignupActivity", new Dictionary<string, string>());
                Phone.Type("@email", Email);
                Phone.Type("@pass", Password);
                Phone.Type("@r_pass", Password);
                Phone.Tap("@btn_register");

                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                // Coming from sign-up, the pitch records MainActionBar as its screen.
                Assert.Equal((int)PremiumFromScreenEnum.MainActionBar, Phone.Top.Intent.GetIntExtra("from_screen", -1));
                Phone.Tap("@closeButton");
                var screen = Phone.Dump();
                Assert.StartsWith("activity: SignupActivity", screen);
                Assert.Contains("\"An account comes with a subscription\"", screen);
            }
            // Closing the pitch leaves the server with no users, so no registration was sent.
            Assert.Empty(State.Load(Path.Combine(serverData, "state.json")).Users);
        }

        [Fact]
        public void ProfileIsNotOfferedAfterALoginTheLicenceRefused()
        {
            using (var app = AppHarness.Start(serverData: ServerWithUser()))
            {
                MainScreen();
                Phone.Tap("@MenuButton");
                Phone.Tap("@loginButton");
                Phone.Type("@emailField", Email);
                Phone.Type("@passField", Password);
                Phone.Tap("@btn_login");
                // Closes the pitch, dismisses the dialog that follows, then goes back to the main
                // screen.
                Phone.Tap("@closeButton");
                Phone.Tap("@btnPositiveAction");
                Phone.Back();

                Phone.Tap("@MenuButton");
                var screen = Phone.Dump();
                // The menu still offers log-in and no profile entry.
                Assert.Contains("@loginButton \"Log in\"", screen);
                Assert.DoesNotContain("\"Profile\"", screen);
            }
        }

        [Fact]
        public void SyncButtonOpensThePitch()
        {
            // No server data is given; the sync button opens the pitch before any server call.
            using (var app = AppHarness.Start())
            {
                MainScreen();
                Phone.Tap("@MenuButton");
                // Sync shows as inactive before the tap.
                Assert.Contains("@text_sync \"Inactive\"", Phone.Dump());
                Phone.Tap("@syncBtnView");

                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Assert.Equal((int)PremiumFromScreenEnum.SyncButton, Phone.Top.Intent.GetIntExtra("from_screen", -1));
            }
        }

        [Fact]
        public void RecalculateOpensThePitch()
        {
            using (var app = AppHarness.Start())
            {
                MainScreen();
                Phone.StartActivity("SettingsActivity", new Dictionary<string, string>());
                Phone.Tap("@SettingsRowResynchronization");

                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Assert.Equal((int)PremiumFromScreenEnum.Settings, Phone.Top.Intent.GetIntExtra("from_screen", -1));
            }
        }

        [Fact]
        public void PitchTurnsThroughItsPagesAndClosingLeavesTheLicenceRefused()
        {
            var store = new RecordingStore();
            // NewHandler is static; it is set back to a plain InAppBillingHandler at the end of
            // the test.
            InAppBillingServiceConnection.NewHandler = activity => store;
            // A percentage of 0 puts no users on renewable purchases.
            using (var app = AppHarness.Start(serverData: ServerWithAbPercent(0)))
            {
                MainScreen();
                Phone.Tap("@MenuButton");
                Phone.Tap("@syncBtnView");
                Phone.Tap("@pitch_layout"); // a touch stops the pages turning by themselves
                // Five right swipes, one fewer than the six pages, bring the pager to the first
                // page before the pages are read.
                for (int i = 0; i < 5; i++)
                {
                    Phone.Swipe("@viewPager", "right");
                }

                var pages = new List<string>();
                for (int i = 0; i < 6; i++)
                {
                    // The text view is looked up on every page, and its Text is read on the UI
                    // thread.
                    var page = (Android.Widget.TextView)Phone.Find("@txt_pitch_text");
                    pages.Add(Phone.RunOnUi(() => page.Text));
                    Phone.Swipe("@viewPager", "left");
                }
                Assert.Equal(new[] { "Unlimited categories", "Choose your budget period", "Statistics", "Use on any device", "Tags", "Debts" }, pages);

                // Each button shows its product's price from the store; a tap asks the store for that product,
                // whose user cancels.
                var screen = Phone.Dump();
                // U+200E is the left-to-right mark inside the price text. All three buttons show
                // the same 30.
                Assert.Contains("@premium_new_btn_one_month \"$\u200E 30 per month\"", screen);
                Assert.Contains("@premium_new_info_one_year \"$\u200E 30 a year\"", screen);
                Assert.Contains("@premium_new_info_unlimited \"$\u200E 30 forever\"", screen);
                Phone.Tap("@premium_new_btn_one_year");
                // Only the tapped product is recorded.
                Assert.Equal(new[] { ProductId.OneYear.GetName() }, store.Bought);
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
                Phone.Tap("@closeButton");

                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
                // Cancelling the purchase leaves the user unlicensed.
                Assert.False(AppHarness.Resolve<ILicenseManager>().HasLicense);
            }
            InAppBillingServiceConnection.NewHandler = activity => new InAppBillingHandler();
        }

        [Fact]
        public void ChoosingWhichIncomeStaysFreeMarksTheOthersNotFree()
        {
            using (var app = AppHarness.Start())
            {
                // A second income, kept from a time with a licence: more than the free quota of one.
                MainScreen(controller => controller.Create(CategoryType.Income, "Salary", "income", "USD", "0"));
                // This drag runs the quota check and opens BlockCategoryActivity.
                Phone.Drag("@coinView:1", "@coinView:2");

                Assert.StartsWith("activity: BlockCategoryActivity", Phone.Dump());
                // Choosing row 1 fills the single free place, shown as "Chosen1/1".
                Phone.Item("@listViewBudget", 1);
                Assert.Contains("\"Chosen1/1\"", Phone.Dump());
                Phone.Tap("@backgroundSettingsDone");

                Assert.StartsWith("activity: MainScreenActivity", Phone.Dump());
                var incomes = AppHarness.Resolve<ICategoryService>().Get(CategoryType.Income, false);
                // Sorting makes the check independent of the service's order. The chosen Salary
                // stays free and the base Income does not.
                Assert.Equal(new[] { "Income:False", "Salary:True" }, incomes.Select(c => c.Name + ":" + c.Free).OrderBy(n => n));
            }
        }

        [Fact]
        public void RemoteConfigSetsTheAbPercentageAndTheUpsellButtonOpensThePitch()
        {
            using (var app = AppHarness.Start(serverData: ServerWithAbPercent(100)))
            {
                // Seven categories, and the log-expense tutorial seen: the upsell button's rule.
                MainScreen(controller =>
                {
                    controller.Delete(controller.GetAll(false).First(c => c.Name == "Service"), false);
                    AppHarness.Resolve<ISettingsService>().LogExpenseTutorialShown = true;
                });

                // The catalogue's 100 reaches the remote setting, so every user counts as on
                // renewable purchases.
                Assert.Equal(100, AppHarness.Resolve<IRemoteSetting<AutoRenewableABTestPercent>>().GetValue().Percent);
                Assert.True(AppHarness.Resolve<EvdeRen.Logic.ABTesting.IAbTestingService>().IsPurchasesRenewable());
                var upsell = (Android.Widget.Button)Phone.Find("@saleBtn");
                // The upsell text may be any of these six; the test does not fix which.
                Assert.Contains(Phone.RunOnUi(() => upsell.Text), new[] { "Categories", "Tags", "Sync", "Family", "Statistics", "Offers" });
                Phone.Tap("@saleBtn");
                Assert.StartsWith("activity: PremiumPitchActivityNew", Phone.Dump());
            }
        }

        [Fact]
        public void ALoggedInUserTheLicenceRefusesSendsNoSync()
        {
            var serverData = ServerWithUser();
            using (var app = AppHarness.Start(serverData: serverData))
            {
                var auth = AppHarness.Resolve<IAuthController>();
                LoginAndroidCompletedEventArgs login = null;
                // The callback stores the event, and WaitIdle lets the call finish before login is
                // read.
                Phone.RunOnUi(() => auth.LoginAndroid(Email, Password, e => login = e));
                Phone.WaitIdle();

                Assert.Equal(Result.OK, login.Result);
                // A session key is stored even though the licence is refused.
                Assert.NotEmpty(AppHarness.Resolve<ISettingsService>().SessionKeyForSync);
                Assert.False(AppHarness.Resolve<ILicenseManager>().HasLicense);
                var sync = AppHarness.Resolve<ISynchronizationService>();
                Phone.RunOnUi(() => sync.Synchronize());
                Phone.WaitIdle();
            }
            // LastStamp is still 0, so the server never received a sync.
            Assert.Equal(0, State.Load(Path.Combine(serverData, "state.json")).LastStamp);
        }

        [Fact]
        public void APurchaseTheServerDoesNotConfirmEndsUnpaidAndUnlicensed()
        {
            using (var app = AppHarness.Start())
            {
                var purchases = AppHarness.Resolve<IPurchaseProtocol>();
                bool? confirmed = null;
                // No server data is given, so this purchase is not confirmed.
                Phone.RunOnUi(() => purchases.ConfirmPurchase("GOOGLE", "17", "2026-01-01", "t1", "{}", false, ok => confirmed = ok));
                Phone.WaitIdle();

                Assert.False(confirmed);
                // The unconfirmed purchase is not kept for a later retry.
                Assert.False(AppHarness.Resolve<IUnconfirmedPurchasesStorage>().HaveUnconfirmedPurchases);
                Assert.False(AppHarness.Resolve<ILicenseManager>().HasLicense);
            }
        }

        [Fact]
        public void TwoCallsQueuedOnOneClientBothGetTheirAnswer()
        {
            using (var app = AppHarness.Start(serverData: ServerWithUser()))
            {
                var auth = AppHarness.Resolve<IAuthController>();
                var answers = new List<Result>();
                Phone.RunOnUi(() =>
                {
                    // Both calls are queued in one UI turn. Their answers arrive in call order:
                    // wrong password first, then unknown e-mail.
                    auth.LoginAndroid(Email, "wrong", e => answers.Add(e.Result));
                    auth.LoginAndroid("bob@example.com", Password, e => answers.Add(e.Result));
                });
                Phone.WaitIdle();

                Assert.Equal(new[] { Result.WrongCredential, Result.EmailNotExists }, answers);
            }
        }

        [Fact]
        public void LogInWithTheServerDownShowsAnErrorInsteadOfCrashing()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppHarness).TypeHandle); // sets EVDEREN_SERVER to the tests' port, where no server listens here
            // The phone is started directly instead of through AppHarness, so no server runs;
            // finally stops it even when an assert fails.
            Phone.Start(typeof(EvdeRen.Droid.CKApp).Assembly, AppHarness.NewFolder("phone"));
            try
            {
                LogIn(Email, Password);

                var screen = Phone.Dump();
                Assert.Contains("\"Server error\"", screen);
                // The dump must show the error with no crash line.
                Assert.DoesNotContain("crash:", screen);
            }
            finally
            {
                Phone.Stop();
            }
        }

        [Fact]
        public void UnderATurkishLocaleAnAnswerWhoseMethodNameHasACapitalIIsStillRead()
        {
            using (var app = AppHarness.Start())
            {
                Phone.SetLocale("tr-TR");
                var emails = AppHarness.Resolve<IEmailsCollectionService>();
                bool? sent = null;
                Phone.RunOnUi(() => emails.SendAlternativePaymentInstruction(Email, ok => sent = ok));
                Phone.WaitIdle();

                Assert.True(sent);
            }
        }

        // A server with one user, stored as the server stores users.
        private static string ServerWithUser()
        {
            var folder = AppHarness.NewFolder("server");
            // Registers the user through the server's own Accounts on the state file before the
            // app starts. BuildPartial builds the request without checking required fields.
            new Accounts(State.Load(Path.Combine(folder, "state.json")))
                .Register(RegisterRequest.CreateBuilder().SetEmail(Email).SetPassword(Password).BuildPartial());
            return folder;
        }

        // A server whose remote settings put that share of users on renewable purchases.
        private static string ServerWithAbPercent(int percent)
        {
            var serverData = AppHarness.NewFolder("server");
            // The catalogue is copied from the test output folder into the server folder, with
            // only the percentage changed.
            var catalogue = JObject.Parse(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "catalogue.json")));
            catalogue["RemoteSettings"]["AutoRenewableABTestPercent"]["Percent"] = percent;
            File.WriteAllText(Path.Combine(serverData, "catalogue.json"), catalogue.ToString());
            return serverData;
        }

        // The main screen of a user past the first start. The categories are made as the first-start screens
        // make them; those screens' own path (balances, log-expense tutorial, e-mail offer, pitch) is left out:
        // its tutorial appears on a timer the phone does not always wait for.
        private static void MainScreen(System.Action<ICategoryUiController> more = null)
        {
            var controller = AppHarness.Resolve<ICategoryUiController>();
            Phone.RunOnUi(() =>
            {
                // The base categories and any extra setup run in one UI call, before the main
                // screen opens, so the screen shows them.
                controller.CreateBaseCategories();
                more?.Invoke(controller);
            });
            Phone.StartActivity("MainScreenActivity", new Dictionary<string, string>());
        }

        // The store stand-in, keeping the products the user was sent to buy.
        private sealed class RecordingStore : IInAppBillingHandler
        {
            private readonly InAppBillingHandler store = new InAppBillingHandler();

            public List<string> Bought { get; } = new List<string>();

            public event System.Action<int, Purchase, string, string> OnProductPurchased { add { store.OnProductPurchased += value; } remove { } }

            public event System.Action<int, string> OnProductPurchasedError { add { store.OnProductPurchasedError += value; } remove { } }

            public event System.Action<string> OnPurchaseConsumed { add { store.OnPurchaseConsumed += value; } remove { } }

            public event System.Action<int, string> OnPurchaseConsumedError { add { store.OnPurchaseConsumedError += value; } remove { } }

            public event System.Action<int, string> BuyProductError { add { store.BuyProductError += value; } remove { } }

            public System.Threading.Tasks.Task<IList<Product>> QueryInventoryAsync(List<string> skuList, string itemType) => store.QueryInventoryAsync(skuList, itemType);

            public IList<Purchase> GetPurchases(string itemType) => store.GetPurchases(itemType);

            public void BuyProduct(Product product, string developerPayload)
            {
                // The product is recorded before the call is forwarded, so it is kept even when
                // the user then cancels.
                Bought.Add(product.ProductId);
                store.BuyProduct(product, developerPayload);
            }

            public void ConsumePurchase(Purchase purchase) => store.ConsumePurchase(purchase);

            public void HandleActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data) => store.HandleActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Opens a fresh login screen on every call, so repeated calls in one test each start from
        /// empty fields.
        /// </summary>
        private static void LogIn(string email, string password)
        {
            Phone.StartActivity("LoginActivity", new Dictionary<string, string>());
            Phone.Type("@emailField", email);
            Phone.Type("@passField", password);
            Phone.Tap("@btn_login");
        }
    }
}
