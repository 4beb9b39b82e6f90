/*
 * Checks a fresh install. The first run shows the welcome slides and then the amount screen. After
 * a wallet amount is entered, a second start on the same data opens the main screen with that
 * balance and the default categories.
 */
using Android.Headless;
using Xunit;

namespace EvdeRen.Tests.Jobs
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheWelcomeSlidesAndTheNextGoesToTheMainScreen()
        {
            var phoneData = AppHarness.NewFolder("phone");
            using (var app = AppHarness.Start(phoneData))
            {
                Assert.StartsWith("activity: SnippetActivity", Phone.Dump());
                Phone.Tap("@skipBtn");
                Phone.Tap("\"Continue for free\"");
                Assert.StartsWith("activity: OnboardingAmountActivity", Phone.Dump());
                Phone.Type("@pocket_edit_amount", "100");
                Phone.Tap("@doneBtn");
            }
            using (var app = AppHarness.Start(phoneData))
            {
                var screen = Phone.Dump();
                Assert.StartsWith("activity: MainScreenActivity", screen);
                // The balance text holds a left-to-right mark between the currency sign and the
                // amount.
                Assert.Contains("@BalanceValue \"$\u200e 100\"", screen);
                Assert.Contains("@nameTextView \"Income\"", screen);
                Assert.Contains("@nameTextView \"Wallet\"", screen);
                Assert.Contains("@nameTextView \"Groceries\"", screen);
            }
        }
    }
}
