/*
 * Turns an AnalyticEventEnum value into a display name by using reflection to read the
 * AnalyticEventDescription attribute on the matching enum field. GetName calls GetAttr, which gets
 * the field through ForValue. If the attribute is missing or its name is empty, GetName returns a
 * fixed fallback text.
 */
namespace EvdeRen.Logic
{
    using System;
    using System.Reflection;

    public class AnalyticEventDescription : Attribute
    {
        // Methods
        internal AnalyticEventDescription(string name)
        {
            Name = name;
        }

        // Properties
        public string Name { get; set; }
    }

    public static class AppAnalyticsEventEnumExtensions
    {
        // Methods
        public static string GetName(this AnalyticEventEnum id)
        {
            var attr = id.GetAttr()?.Name;
            return string.IsNullOrEmpty(attr) ? "Not Define Event - Say hello to Developer" : attr;
        }

        public static AnalyticEventDescription GetAttr(this AnalyticEventEnum p)
        {
            // GetCustomAttribute returns null when the field carries no AnalyticEventDescription,
            // which is why GetName uses the null-conditional operator.
            return (AnalyticEventDescription)Attribute.GetCustomAttribute(ForValue(p), typeof(AnalyticEventDescription));
        }

        private static MemberInfo ForValue(AnalyticEventEnum p)
        {
            // The enum value is turned back into its member name, and that name is used to find
            // the public static field that carries the attribute.
            return (typeof(AnalyticEventEnum).GetField(Enum.GetName(typeof(AnalyticEventEnum), p)));
        }
    }
}
