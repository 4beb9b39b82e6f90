// Stand-in of Android (Mono.Android): JNI over a handle table. Class, method and field ids are handles
// of names; objects of a bound Java class live in the "Java side" that stubs/Libraries registers by
// the class's Java name (RegisterJavaClass), and every call on them is answered there.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Headless;

namespace Android.Runtime
{
    /// <summary>
    /// Hands out handles from a counter and keeps, under one lock, which object each handle names,
    /// the handle of each kept object, managed peers, and which registered Java side answers for an
    /// object. Class and member lookups only make name handles. StartCreateInstance has the named
    /// Java side build the object. Each Call, Get and Set method resolves the member name, picks a
    /// Java side through ClassFor and converts JValues by the signature, and the object-returning
    /// variants turn results back into handles.
    /// </summary>
    public static class JNIEnv
    {
        private static readonly object gate = new object();
        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        private static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object>();
        private static readonly Dictionary<IntPtr, IJavaClass> classOf = new Dictionary<IntPtr, IJavaClass>();
        private static readonly Dictionary<string, IJavaClass> javaClasses = new Dictionary<string, IJavaClass>();
        /// <summary>
        /// Handles count up from 1 and are not reused, so IntPtr.Zero never names an object.
        /// </summary>
        private static long lastHandle;

        private sealed class ClassRef
        {
            public ClassRef(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }

        private sealed class MemberRef
        {
            public MemberRef(string className, string name, string signature)
            {
                ClassName = className;
                Name = name;
                Signature = signature;
            }

            public string ClassName { get; }

            public string Name { get; }

            public string Signature { get; }
        }

        // The Java side of a bound class, by its JNI name ("com/amplitude/api/AmplitudeClient").
        public static void RegisterJavaClass(string javaClassName, IJavaClass javaClass)
        {
            lock (gate)
            {
                javaClasses[javaClassName] = javaClass;
            }
        }

        public static IntPtr FindClass(string classname)
        {
            return NewHandle(new ClassRef(classname), false);
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = FindClass(classname);
            }
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            // Unlike JNI, static, instance and field lookups all make the same kind of name
            // handle, and each call makes a new one.
            return NewHandle(new MemberRef(ClassName(kls), name, signature), false);
        }

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
        {
            return GetMethodID(kls, name, signature);
        }

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature)
        {
            return GetMethodID(kls, name, signature);
        }

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature)
        {
            return GetMethodID(kls, name, signature);
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : NewHandle(text, false);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            return Target(value)?.ToString();
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            if (value.Handle != IntPtr.Zero)
            {
                return value.Handle;
            }
            if (value is Java.Lang.String)
            {
                return NewString(value.ToString());
            }
            // A managed object without a handle gets a kept one here and is attached to it, so
            // later calls return that same handle.
            var handle = NewHandle(value, true);
            ((Java.Lang.Object)value).AttachHandle(handle);
            return handle;
        }

        /// <summary>
        /// Does nothing, unlike JNI; handles here are only freed by DeleteGlobalRef.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        // Frees a handle handed out for a name (FindClass); an object's own handle stays with the object.
        public static void DeleteGlobalRef(IntPtr handle)
        {
            lock (gate)
            {
                if (objects.TryGetValue(handle, out var target) && !handles.ContainsKey(target))
                {
                    objects.Remove(handle);
                }
            }
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var constructor = Member(constructorId);
            return Create(ClassName(jclass), constructor.Signature, constructorParameters);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            // A managed subclass of a bound class: the Java side of its nearest bound base makes the object.
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && JavaClass(register.Name, false) != null)
                {
                    return Create(register.Name, jniCtorSignature, constructorParameters);
                }
            }
            throw new Java.Lang.RuntimeException("No Java side is registered for " + type.FullName);
        }

        /// <summary>
        /// Does nothing: Create has already built the Java-side object.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod)
        {
            Call(jobject, jmethod, new JValue[0]);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            Call(jobject, jmethod, parms);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            // Copies as many JValues as the method signature has parameters.
            Call(jobject, jmethod, Copy(jmethod, parms));
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            // A null result from the Java side reads as 0 here, and as false in the Boolean
            // variants.
            return Convert.ToInt32(Call(jobject, jmethod, new JValue[0]) ?? 0);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return HandleOf(Call(jobject, jmethod, new JValue[0]));
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return HandleOf(Call(jobject, jmethod, Copy(jmethod, parms)));
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return (bool)(Call(jobject, jmethod, Copy(jmethod, parms)) ?? false);
        }

        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt64(Call(jobject, jmethod, Copy(jmethod, parms)) ?? 0L);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            Call(jobject, jmethod, new JValue[0]);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            Call(jobject, jmethod, parms);
        }

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, Copy(jmethod, parms));
        }

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToInt32(Call(jobject, jmethod, new JValue[0]) ?? 0);
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return HandleOf(Call(jobject, jmethod, new JValue[0]));
        }

        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return HandleOf(Call(jobject, jmethod, Copy(jmethod, parms)));
        }

        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return (bool)(Call(jobject, jmethod, Copy(jmethod, parms)) ?? false);
        }

        public static unsafe long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt64(Call(jobject, jmethod, Copy(jmethod, parms)) ?? 0L);
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod)
        {
            // Static calls pass Zero, which no classOf entry uses, so ClassFor falls back to the
            // class named by the method id.
            Call(IntPtr.Zero, jmethod, new JValue[0]);
        }

        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            Call(IntPtr.Zero, jmethod, Copy(jmethod, parms));
        }

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return HandleOf(Call(IntPtr.Zero, jmethod, Copy(jmethod, parms)));
        }

        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod)
        {
            return (bool)(Call(IntPtr.Zero, jmethod, new JValue[0]) ?? false);
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod)
        {
            return HandleOf(Call(IntPtr.Zero, jmethod, new JValue[0]));
        }

        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID)
        {
            return (bool)(GetField(jobject, jfieldID) ?? false);
        }

        public static int GetIntField(IntPtr jobject, IntPtr jfieldID)
        {
            return Convert.ToInt32(GetField(jobject, jfieldID) ?? 0);
        }

        public static long GetLongField(IntPtr jobject, IntPtr jfieldID)
        {
            return Convert.ToInt64(GetField(jobject, jfieldID) ?? 0L);
        }

        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID)
        {
            return Convert.ToSingle(GetField(jobject, jfieldID) ?? 0f);
        }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID)
        {
            return HandleOf(GetField(jobject, jfieldID));
        }

        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID)
        {
            return Convert.ToInt32(GetField(IntPtr.Zero, jfieldID) ?? 0);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            return HandleOf(GetField(IntPtr.Zero, jfieldID));
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val)
        {
            SetFieldValue(jobject, jfieldID, val);
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val)
        {
            SetFieldValue(jobject, jfieldID, val);
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val)
        {
            SetFieldValue(jobject, jfieldID, val);
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val)
        {
            SetFieldValue(jobject, jfieldID, val);
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val)
        {
            SetFieldValue(jobject, jfieldID, Target(val));
        }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val)
        {
            SetFieldValue(IntPtr.Zero, jfieldID, val);
        }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val)
        {
            SetFieldValue(IntPtr.Zero, jfieldID, Target(val));
        }

        // The managed object for a handle: its peer, the managed object itself, or a new wrapper of
        // the Java side's object (T's (IntPtr, JniHandleOwnership) constructor, or T's "Invoker" type
        // when T is abstract or an interface).
        internal static T GetObject<T>(IntPtr handle) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (gate)
            {
                if (peers.TryGetValue(handle, out var peer) && peer is T)
                {
                    return (T)(object)peer;
                }
                if (objects.TryGetValue(handle, out var target) && target is T)
                {
                    return (T)target;
                }
            }
            if (Target(handle) is string text && typeof(T).IsAssignableFrom(typeof(Java.Lang.String)))
            {
                return (T)(object)new Java.Lang.String(text);
            }
            var type = typeof(T);
            if (type.IsAbstract || type.IsInterface)
            {
                // For example, an interface IFoo is wrapped by IFooInvoker; GetType throws when no
                // such type exists.
                type = type.Assembly.GetType(type.FullName + "Invoker", true);
            }
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        internal static void SetPeer(IntPtr handle, Java.Lang.Object peer)
        {
            lock (gate)
            {
                peers[handle] = peer;
                // A handle that already names a Java-side object keeps that target for calls,
                // while GetObject returns the peer first.
                if (!objects.ContainsKey(handle))
                {
                    objects[handle] = peer;
                    handles[peer] = handle;
                }
            }
        }

        private static IntPtr NewHandle(object target, bool keep)
        {
            lock (gate)
            {
                if (keep && handles.TryGetValue(target, out var known))
                {
                    return known;
                }
                var handle = new IntPtr(++lastHandle);
                objects[handle] = target;
                if (keep)
                {
                    handles[target] = handle;
                }
                return handle;
            }
        }

        private static object Target(IntPtr handle)
        {
            lock (gate)
            {
                return handle != IntPtr.Zero && objects.TryGetValue(handle, out var target) ? target : null;
            }
        }

        // The handle of a value a Java side hands to managed code (the same handle for the same object).
        public static IntPtr NewLocalRef(object javaObject)
        {
            return HandleOf(javaObject);
        }

        private static IntPtr HandleOf(object value)
        {
            switch (value)
            {
                case null:
                    return IntPtr.Zero;
                case string text:
                    return NewString(text);
                case IJavaObject javaObject:
                    return ToLocalJniHandle(javaObject);
                default:
                    return NewHandle(value, true);
            }
        }

        private static string ClassName(IntPtr kls)
        {
            return ((ClassRef)Target(kls)).Name;
        }

        private static MemberRef Member(IntPtr id)
        {
            return (MemberRef)Target(id);
        }

        private static IJavaClass JavaClass(string name, bool required)
        {
            lock (gate)
            {
                if (javaClasses.TryGetValue(name, out var javaClass) || !required)
                {
                    return javaClass;
                }
            }
            throw new Java.Lang.RuntimeException("No Java side is registered for " + name);
        }

        private static IntPtr Create(string className, string signature, JValue[] args)
        {
            var javaClass = JavaClass(className, true);
            var handle = NewHandle(javaClass.New(signature, Arguments(signature, args)), true);
            lock (gate)
            {
                classOf[handle] = javaClass;
            }
            return handle;
        }

        // A method runs in the Java side of the class that made the object (virtual dispatch), else
        // of the class that declares the method.
        private static object Call(IntPtr jobject, IntPtr jmethod, JValue[] args)
        {
            var method = Member(jmethod);
            var javaClass = ClassFor(jobject, method);
            return Adopt(javaClass.Call(Target(jobject), method.Name, method.Signature, Arguments(method.Signature, args)), javaClass);
        }

        private static object GetField(IntPtr jobject, IntPtr jfieldID)
        {
            var field = Member(jfieldID);
            var javaClass = ClassFor(jobject, field);
            return Adopt(javaClass.GetField(Target(jobject), field.Name), javaClass);
        }

        // A Java-side object first seen as a result belongs to the Java side that returned it, so that
        // later calls on it go there whatever class their method ids name.
        private static object Adopt(object result, IJavaClass javaClass)
        {
            // Only plain reference objects are adopted; TryAdd keeps the first Java side that
            // returned a given object.
            if (result != null && !(result is IJavaObject) && !(result is string) && !result.GetType().IsValueType && !(result is Array))
            {
                var handle = NewHandle(result, true);
                lock (gate)
                {
                    classOf.TryAdd(handle, javaClass);
                }
            }
            return result;
        }

        private static void SetFieldValue(IntPtr jobject, IntPtr jfieldID, object value)
        {
            var field = Member(jfieldID);
            ClassFor(jobject, field).SetField(Target(jobject), field.Name, value);
        }

        private static IJavaClass ClassFor(IntPtr jobject, MemberRef member)
        {
            lock (gate)
            {
                if (classOf.TryGetValue(jobject, out var javaClass))
                {
                    return javaClass;
                }
            }
            return JavaClass(member.ClassName, true);
        }

        private static unsafe JValue[] Copy(IntPtr jmethod, JValue* parms)
        {
            // The count comes from the signature: "(ILjava/lang/String;)V" gives two.
            var args = new JValue[ParameterTypes(Member(jmethod).Signature).Count];
            for (var n = 0; n < args.Length; n++)
            {
                args[n] = parms[n];
            }
            return args;
        }

        private static object[] Arguments(string signature, JValue[] args)
        {
            var types = ParameterTypes(signature);
            var values = new object[types.Count];
            for (var n = 0; n < values.Length; n++)
            {
                switch (types[n])
                {
                    case 'Z':
                        values[n] = args[n].z;
                        break;
                    case 'J':
                        values[n] = args[n].j;
                        break;
                    case 'F':
                        values[n] = args[n].f;
                        break;
                    case 'D':
                        values[n] = args[n].d;
                        break;
                    case 'L':
                        values[n] = Target(args[n].l);
                        break;
                    default:
                        values[n] = args[n].i;
                        break;
                }
            }
            return values;
        }

        // One letter a parameter of a JNI signature: its primitive letter, or 'L' for objects and arrays.
        private static List<char> ParameterTypes(string signature)
        {
            var types = new List<char>();
            var n = 1;
            while (signature[n] != ')')
            {
                var array = false;
                while (signature[n] == '[')
                {
                    array = true;
                    n++;
                }
                if (signature[n] == 'L')
                {
                    // Jumps to the ';' that ends the class name; the n++ below steps past it.
                    n = signature.IndexOf(';', n);
                    types.Add('L');
                }
                else
                {
                    // Any array counts as an object: "([IJ)V" gives L, then J.
                    types.Add(array ? 'L' : signature[n]);
                }
                n++;
            }
            return types;
        }
    }
}
