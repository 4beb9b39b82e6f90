// Stand-in of Android's support library: ties a drawer to the toolbar's navigation button and to "home" in the options menu.
using Android.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    /// <summary>
    /// The toolbar's navigation button opens the Start drawer or closes all of them, depending on
    /// the open flag that the listener callbacks set.
    /// </summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        private readonly DrawerLayout drawerLayout;
        private bool open;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
            if (toolbar != null)
            {
                toolbar.NavigationAction = Toggle;
            }
        }

        public virtual void OnDrawerOpened(Android.Views.View drawerView)
        {
            open = true;
        }

        public virtual void OnDrawerClosed(Android.Views.View drawerView)
        {
            open = false;
        }

        private void Toggle()
        {
            if (open)
            {
                drawerLayout.CloseDrawers();
            }
            else
            {
                drawerLayout.OpenDrawer(Android.Support.V4.View.GravityCompat.Start);
            }
        }
    }
}
