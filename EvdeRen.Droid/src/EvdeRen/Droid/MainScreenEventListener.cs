/*
 * Finds which main-screen panel lies under a screen point and passes the search for a coin or
 * category-drag listener to that panel. The panels are stacked from top to bottom: income, then
 * account, then expense as the fallback. The income panel is only hit-tested when it is not
 * minimized.
 */
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class MainScreenEventListener
    {
        public MainScreenEventListener()
        {
        }

        public ICoinEventListener FindCoinEventListenerAt(int x, int y)
        {
            // The point is moved down by 15dp before testing; for example, a density factor of 2
            // adds 30 px to y.
            y += (int)(MultipleScreens.ScreenDensityFactor * 15f);
            if (IsPointInsideIncomePanel(x, y))
            {
                return MainScreenActivity.Current.IncomePanel.FindCoinEventListenerAt(x, y);
            }
            if (IsPointInsideAccountPanel(x, y))
            {
                return MainScreenActivity.Current.AccountPanel.FindCoinEventListenerAt(x, y);
            }
            return MainScreenActivity.Current.ExpensePanel.FindCoinEventListenerAt(x, y);
        }

        public ICategoryDragEventListener FindCategoryDragListenerAt(int x, int y)
        {
            // The action bar height is subtracted from y. Points below ScreenHeight minus
            // LowerBarHeight are in the lower bar, and null is returned for them.
            y -= MultipleScreens.ActionBarHeight;

            if (MultipleScreens.ScreenHeight - MultipleScreens.LowerBarHeight < y)
            {
                return null;
            }
            if (IsPointInsideIncomePanel(x, y))
            {
                return MainScreenActivity.Current.IncomePanel.FindCategoryDragListenerAt(x, y);
            }
            if (IsPointInsideAccountPanel(x, y))
            {
                return MainScreenActivity.Current.AccountPanel.FindCategoryDragListenerAt(x, y);
            }
            return MainScreenActivity.Current.ExpensePanel.FindCategoryDragListenerAt(x, y);
        }

        bool IsPointInsideIncomePanel(int x, int y)
        {
            if (IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized)
            {
                return false;
            }
            // The income test uses the panel's measured Height, while the account test uses the
            // fixed MultipleScreens.IncomePanelHeight. The x coordinate is never used.
            var incomePanelHeight = MainScreenActivity.Current.IncomePanel.Height;
                
            return y < incomePanelHeight;
        }

        bool IsPointInsideAccountPanel(int x, int y)
        {
            if (IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized)
            {
                return y < MultipleScreens.AccountPanelHeight;
            }

            // When the income panel is expanded, the account band runs from IncomePanelHeight up to,
            // but not including, IncomePanelHeight plus AccountPanelHeight. For example, heights
            // of 100 and 80 give y from 100 to 179.
            return MultipleScreens.IncomePanelHeight <= y && y < MultipleScreens.IncomePanelHeight + MultipleScreens.AccountPanelHeight;
        }
    }
}
