// Stand-in of Android (Mono.Android): a boxed Java value (java.lang.Integer and kin) made by Object's conversions.
namespace Java.Lang
{
    internal sealed class Boxed : Object
    {
        private readonly object value;

        public Boxed(object value)
        {
            this.value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is Boxed other && Equals(value, other.value);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
