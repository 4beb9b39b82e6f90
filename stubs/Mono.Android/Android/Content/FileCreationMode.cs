// Stand-in of Android (Mono.Android): how a context's file is opened.
namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }
}
