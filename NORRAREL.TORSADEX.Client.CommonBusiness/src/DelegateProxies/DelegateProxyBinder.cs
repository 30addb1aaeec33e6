/*
 * Binds static delegate fields at run time. It resolves a type in this assembly's manifest module
 * from a type token. Then it gives each public field of that type a delegate to a method that is
 * resolved from the field's own metadata token plus a fixed offset.
 */
using System;
using System.Reflection;

namespace DelegateProxies
{
    internal class DelegateProxyBinder
    {
        internal delegate void ObjectHandler(object o);

        internal static void BindDelegateFields(int typeToken)
        {
            // typeToken is a bare row number. Adding 0x02000000 selects the TypeDef metadata
            // table. A token that matches no type makes ResolveType throw, and nothing here
            // catches it.
            Type type = ManifestModule.ResolveType(0x02000000 + typeToken);
            System.Reflection.FieldInfo[] fieldInfos = type.GetFields();
            foreach(System.Reflection.FieldInfo fieldInfo in fieldInfos)
            {
                MethodInfo methodInfo = (MethodInfo)ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 0x06000000);
                fieldInfo.SetValue(null, (MulticastDelegate)System.Delegate.CreateDelegate(type, methodInfo));
            }
        }

        internal static Module ManifestModule;

        static DelegateProxyBinder()
        {
            ManifestModule = typeof(DelegateProxyBinder).Assembly.ManifestModule;
        }
    }
}
