/*
 * Wraps a Java text view that can draw a circle indicator. Java calls reach managed code through
 * n_DrawIndicator and n_OnDraw, which wrap the receiver and arguments and forward to DrawIndicator
 * and OnDraw, so managed overrides can take part in drawing. The Get...Handler methods create
 * those delegates once.
 */
using System;


using Android.Runtime;


namespace Torrovan.Com.Calendardatepicker 
{
	/// <java-name>
	/// torrovan/com/calendardatepicker/TextViewWithCircularIndicator
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/TextViewWithCircularIndicator", DoNotGenerateAcw=true)]
	public partial class TextViewWithCircularIndicator : global::Android.Widget.TextView
	{
		/// <summary>
		/// Cached Java class handle for this view type, resolved by FindClass on first use.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/TextViewWithCircularIndicator", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for nonvirtual calls made when a managed subclass is the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return TextViewWithCircularIndicator.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TextViewWithCircularIndicator); }
		}

		protected TextViewWithCircularIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_drawIndicator_Z;
		static Delegate GetDrawIndicator_ZHandler ()
		{
			if (cb_drawIndicator_Z == null)
				cb_drawIndicator_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DrawIndicator_Z);
			return cb_drawIndicator_Z;
		}

		/// <summary>
		/// The bool from Java arrives as a C# bool and is passed unchanged to DrawIndicator.
		/// </summary>
		static void n_DrawIndicator_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.TextViewWithCircularIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			__this.DrawIndicator (p0);
		}

		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// The canvas is wrapped with DoNotTransfer, so Java keeps ownership of its reference while
		/// the managed OnDraw uses it.
		/// </summary>
		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.TextViewWithCircularIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			var p0 = Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDraw (p0);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

		static IntPtr id_drawIndicator_Z;

		static IntPtr id_onDraw_Landroid_graphics_Canvas_;
	}
}
