// Stand-in of Android (Mono.Android): maps Java type names to managed ones for a binding.
using System;

namespace Java.Interop
{
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        // mappings holds "java/type:Managed.Type" entries.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                if (mapping.StartsWith(javaType + ":", StringComparison.Ordinal))
                {
                    return mapping.Substring(javaType.Length + 1);
                }
            }
            return null;
        }
    }
}
