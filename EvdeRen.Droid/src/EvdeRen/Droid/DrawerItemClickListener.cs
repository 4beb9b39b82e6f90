/*
 * Item-click listener for an adapter view that only logs the clicked position to the console, with
 * no navigation.
 */
using System;
using Android.Widget;
using Android.Views;

namespace EvdeRen.Droid
{
    public class DrawerItemClickListener : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Console.WriteLine("DrawerItemClickListener :: position = {0}", position);
        }
    }
}
