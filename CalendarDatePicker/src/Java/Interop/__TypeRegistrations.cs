/*
 * Registers this library's Java-to-managed type mappings with the runtime. It also declares
 * managed versions of three Java interfaces: a no-argument date-changed callback, a controller,
 * and a date-set callback that receives the dialog and three ints. The controller exposes the
 * first day of the week, a year range and the selected day, and takes selection, vibration and
 * listener-registration calls. Each interface member has a Register attribute giving the Java
 * method name, its JNI signature, and a connector that names a handler getter on an invoker type.
 * The runtime uses these to bind Java calls to managed implementations.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Java.Interop
{
	/// <summary>
	/// Holds the package registration entry point and a mapping lookup helper, and keeps no
	/// instance state.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Gives the runtime two parallel arrays: package names, and converters from a Java type
		/// name to a managed Type.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so this call registers no package prefixes and adds no
			// converters.
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					});
		}

		/// <summary>
		/// Resolves a Java type name to a managed Type through the given mapping table, returning
		/// null when either step fails.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// The result is a managed type name string, or null when the table has no entry for
			// javaType.
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// On a miss, null is returned at once and no type loading is attempted.
			if (managedType == null)
				return null;
			// Type.GetType with only a name returns null, rather than throwing, when the type
			// cannot be loaded, so callers must handle null from either branch.
			return Type.GetType (managedType);
		}
	}
}

namespace Torrovan.Com.Calendardatepicker
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='OnDateChangedListener']"
	[Register ("torrovan/com/calendardatepicker/OnDateChangedListener", "", "Torrovan.Com.Calendardatepicker.IOnDateChangedListenerInvoker")]
	public interface IOnDateChangedListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='OnDateChangedListener']/method[@name='onDateChanged' and count(parameter)=0]"
		[Register ("onDateChanged", "()V", "GetOnDateChangedHandler:Torrovan.Com.Calendardatepicker.IOnDateChangedListenerInvoker, CalendarDatePicker")]
		void OnDateChanged ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']"
	[Register ("torrovan/com/calendardatepicker/CalendarDatePickerController", "", "Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker")]
	public interface ICalendarDatePickerController : IJavaObject {
		int FirstDayOfWeek {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
			get;
		}

		/// <summary>
		/// Upper year bound read from getMaxYear; it pairs with MinYear below, and neither is
		/// range-checked on the managed side.
		/// </summary>
		int MaxYear {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='getMaxYear' and count(parameter)=0]"
			[Register ("getMaxYear", "()I", "GetGetMaxYearHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
			get;
		}

		/// <summary>
		/// Lower year bound read from getMinYear, also a no-argument int getter.
		/// </summary>
		int MinYear {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='getMinYear' and count(parameter)=0]"
			[Register ("getMinYear", "()I", "GetGetMinYearHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
			get;
		}

		/// <summary>
		/// The signature names the nested Java class MonthAdapter$CalendarDay, where $ marks
		/// nesting in JNI; it maps to the managed nested type MonthAdapter.CalendarDay.
		/// </summary>
		MonthAdapter.CalendarDay SelectedDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='getSelectedDay' and count(parameter)=0]"
			[Register ("getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='onDayOfMonthSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
		void OnDayOfMonthSelected (int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='onYearSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
		void OnYearSelected (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='registerOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='torrovan.com.calendardatepicker.OnDateChangedListener']]"
		[Register ("registerOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
		void RegisterOnDateChangedListener (IOnDateChangedListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='tryVibrate' and count(parameter)=0]"
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
		void TryVibrate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='CalendarDatePickerController']/method[@name='unregisterOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='torrovan.com.calendardatepicker.OnDateChangedListener']]"
		[Register ("unregisterOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler:Torrovan.Com.Calendardatepicker.ICalendarDatePickerControllerInvoker, CalendarDatePicker")]
		void UnregisterOnDateChangedListener (IOnDateChangedListener p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='OnDateSetListener']"
	[Register ("torrovan/com/calendardatepicker/OnDateSetListener", "", "Torrovan.Com.Calendardatepicker.IOnDateSetListenerInvoker")]
	public interface IOnDateSetListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='OnDateSetListener']/method[@name='onDateSet' and count(parameter)=4 and parameter[1][@type='torrovan.com.calendardatepicker.CalendarDatePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onDateSet", "(Ltorrovan/com/calendardatepicker/CalendarDatePickerDialog;III)V", "GetOnDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_IIIHandler:Torrovan.Com.Calendardatepicker.IOnDateSetListenerInvoker, CalendarDatePicker")]
		void OnDateSet (global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0, int p1, int p2, int p3);

	}
}
