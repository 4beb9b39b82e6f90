// Stand-in of Android (Mono.Android): animates a property of a target object (set through its Set<Name> method or <Name> property).
using System;
using System.Reflection;

namespace Android.Animation
{
    /// <summary>
    /// Sets only the end value, through a managed Set method or else a property, where Android
    /// steps the property through values over time.
    /// </summary>
    public sealed class ObjectAnimator : ValueAnimator
    {
        private Java.Lang.Object target;
        private string propertyName;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            var animator = new ObjectAnimator { target = target, propertyName = propertyName };
            animator.SetFloatValues(values);
            return animator;
        }

        public override void SetTarget(Java.Lang.Object target)
        {
            this.target = target;
        }

        internal override void Jump()
        {
            base.Jump();
            if (target == null)
            {
                return;
            }
            var name = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            var type = target.GetType();
            var setter = type.GetMethod("Set" + name, new[] { typeof(float) });
            if (setter != null)
            {
                setter.Invoke(target, new object[] { EndValue });
                return;
            }
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new InvalidOperationException(type.Name + " has no animatable property " + propertyName);
            property.SetValue(target, property.PropertyType == typeof(int) ? (object)(int)EndValue : EndValue);
        }
    }
}
