// Stand-in of Android (Mono.Android): input types of text fields.
namespace Android.Text
{
    [System.Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        TextFlagMultiLine = 131072
    }
}
