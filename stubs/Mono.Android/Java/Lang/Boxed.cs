// Stand-in of Android (Mono.Android): a boxed Java value (java.lang.Integer and kin) made by Object's conversions.
namespace Java.Lang
{
    internal sealed class Boxed : Object
    {
        public Boxed(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public override bool Equals(object obj)
        {
            return obj is Boxed other && Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
