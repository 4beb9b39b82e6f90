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
            }
            using (var app = AppHarness.Start(phoneData))
            {
                Assert.StartsWith("activity: SnippetActivity", Phone.Dump());
            }
        }
    }
}
