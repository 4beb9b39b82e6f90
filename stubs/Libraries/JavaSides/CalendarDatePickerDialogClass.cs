// Stand-in of the date-picker library's dialog class (torrovan/com/calendardatepicker/CalendarDatePickerDialog):
// newInstance makes a dialog set to a day, show opens it on the phone.
using Android.Headless;

namespace JavaSides
{
    internal sealed class CalendarDatePickerDialogClass : IJavaClass
    {
        // The app makes its dialogs with newInstance only.
        public object New(string signature, object[] args)
        {
            throw new Java.Lang.RuntimeException("java.lang.NoSuchMethodError: <init>" + signature);
        }

        public object Call(object self, string name, string signature, object[] args)
        {
            switch (name)
            {
                case "newInstance":
                    return new CalendarDatePickerDialog((Java.Lang.Object)args[0], (int)args[1], (int)args[2], (int)args[3]);
                case "show":
                    ((CalendarDatePickerDialog)self).Show();
                    return null;
            }
            throw new Java.Lang.RuntimeException("java.lang.NoSuchMethodError: " + name + signature);
        }

        public object GetField(object self, string name)
        {
            throw new Java.Lang.RuntimeException("java.lang.NoSuchFieldError: " + name);
        }

        public void SetField(object self, string name, object value)
        {
            throw new Java.Lang.RuntimeException("java.lang.NoSuchFieldError: " + name);
        }
    }
}
