// Stand-in of Android (Mono.Android): a text with markup; the headless phone shows no markup, so spans change nothing.
using System.Collections;
using System.Collections.Generic;

namespace Android.Text
{
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        private readonly string text;

        public SpannableString(string text)
        {
            this.text = text ?? string.Empty;
        }

        public int Length()
        {
            return text.Length;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public IEnumerator<char> GetEnumerator()
        {
            return text.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return text;
        }
    }
}
