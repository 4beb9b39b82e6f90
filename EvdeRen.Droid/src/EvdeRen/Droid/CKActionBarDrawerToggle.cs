/*
 * Extends the support-library drawer toggle so that, after the base class handles a drawer
 * opening, it logs the event and raises DrawerOpened; closing is only logged. The toolbar is
 * passed to the base constructor, so the toggle drives that toolbar's navigation icon.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    public class CKActionBarDrawerToggle : ActionBarDrawerToggle
    {
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public event Action DrawerOpened = delegate { };

        public CKActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, toolbar, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            Console.WriteLine("CKActionBarDrawerToggle :: OnDrawerOpened");
            DrawerOpened();
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            Console.WriteLine("CKActionBarDrawerToggle :: OnDrawerClosed");
        }
    }
}
