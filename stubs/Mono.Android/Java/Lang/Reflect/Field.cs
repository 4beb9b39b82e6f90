// Stand-in of Android (Mono.Android): java.lang.reflect.Field over a managed field (none when the stand-in lacks it).
using System.Reflection;

namespace Java.Lang.Reflect
{
    public sealed class Field : AccessibleObject
    {
        private readonly FieldInfo field;

        internal Field(FieldInfo field)
        {
            this.field = field;
        }

        public void Set(Object target, Object value)
        {
            field?.SetValue(target, value);
        }
    }
}
