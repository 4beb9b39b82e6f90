// Stand-in of the Java VM calling into managed code: a Java side calls a method of a managed object (a
// listener the app handed over) through the callback its binding registers for that Java method, as
// the natives of an Android callable wrapper do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace JavaSides
{
    internal static class JavaCallback
    {
        public static object Call(Java.Lang.Object target, string name, string signature, params object[] args)
        {
            var connector = Connector(target.GetType(), name, signature, out var declaringType).Split(new[] { ':' }, 2);
            var handlerType = connector.Length > 1 ? Type.GetType(connector[1], true) : declaringType;
            var handler = handlerType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var callback = (Delegate)handler.Invoke(null, null);
            var values = new List<object> { IntPtr.Zero, JNIEnv.ToLocalJniHandle(target) };
            values.AddRange(args.Select(Native));
            return callback.DynamicInvoke(values.ToArray());
        }

        // An argument as Java passes it: objects by handle, values as they are.
        private static object Native(object arg)
        {
            switch (arg)
            {
                case IJavaObject javaObject:
                    return JNIEnv.ToLocalJniHandle(javaObject);
                case ValueType _:
                    return arg;
                default:
                    return JNIEnv.NewLocalRef(arg);
            }
        }

        // The connector of the [Register] naming the Java method, on the type, its bases or its interfaces.
        private static string Connector(Type type, string name, string signature, out Type declaringType)
        {
            var types = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
            {
                types.Add(t);
            }
            types.AddRange(type.GetInterfaces());
            foreach (var t in types)
            {
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register != null && register.Name == name && register.Signature == signature)
                    {
                        declaringType = t;
                        return register.Connector;
                    }
                }
            }
            throw new Java.Lang.RuntimeException("java.lang.NoSuchMethodError: " + name + signature + " in " + type.FullName);
        }
    }
}
