// Stand-in of Android (Mono.Android): java.lang.Class of a managed type; Name is its Java name.
using System;
using System.Reflection;
using Android.Headless;

namespace Java.Lang
{
    public sealed class Class : Object
    {
        private readonly Type type;

        private Class(Type type)
        {
            this.type = type;
        }

        public string Name => Manifest.NameOf(type);

        public static Class FromType(Type type)
        {
            return new Class(type);
        }

        public Reflect.Field GetDeclaredField(string name)
        {
            // A Java-private field the stand-in lacks gives a field whose Set does nothing.
            return new Reflect.Field(type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
        }
    }
}
