// Stand-in of Android (Mono.Android): java.io.File over a path of this machine.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public File(File parent, string name) : this(System.IO.Path.Combine(parent.Path, name))
        {
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}
