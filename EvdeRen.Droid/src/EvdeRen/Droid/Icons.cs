/*
 * Looks up a drawable resource id in the app package from "ic_ms_" plus the icon text, lowercased;
 * GetIdentifier returns 0 when no such drawable exists.
 */
using Android.Runtime;
using System;

namespace EvdeRen.Droid
{
    public static class Icons
    {
        public static int GetIconResourceId(string icon)               
        {
			string iconName = string.Format("ic_ms_{0}", icon);
            return Android.App.Application.Context.Resources.GetIdentifier(iconName.ToLower(), "drawable", Android.App.Application.Context.PackageName);
        }       
    }
}
