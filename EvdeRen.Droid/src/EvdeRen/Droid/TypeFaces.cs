/*
 * Keeps one process-wide cache of Typeface objects keyed by asset path, loading each font from the
 * app assets the first time it is requested.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace EvdeRen.Droid {
	public static class TypeFaces {
        public const string RobotoMedium = "Roboto-Medium.ttf";
        public const string RobotoRegular = "Roboto-Regular.ttf";

        /// <summary>
        /// A static Dictionary with no locking, shared by every caller in the process.
        /// </summary>
        static Dictionary<string, Typeface> cache = new Dictionary<string, Typeface> ();
        /// <summary>
        /// Returns the typeface loaded from the assets font, or null if it cannot be loaded.
        /// </summary>
        /// <param name="context">The application context.</param>
        /// <param name="assetPath">The font file path.</param>
		public static Typeface GetTypeFace (Context context, string assetPath)
		{
			// A failed load is not cached, so every later request for that path tries again and
			// returns null again.
			if (!cache.ContainsKey (assetPath)) {
				try {
					var t = Typeface.CreateFromAsset (context.Assets, assetPath);
					cache.Add (assetPath, t);
				} catch (Exception) {
					return null;
				}
			}
			Typeface tf;
            // Reached only when the path is already cached or was just added, so the lookup finds
            // it.
            cache.TryGetValue (assetPath, out tf);
			return tf;
		}
	}
}
