/*
 * Fills static delegate fields from metadata tokens in this assembly's manifest module. The static
 * constructor caches the module first, and InitializeDelegates then resolves a type and binds each
 * of its public fields to a delegate of that same type.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RuntimeBinding
{
	internal class DelegateInitializer
	{
		internal delegate void ObjectCallback(object o);

		internal static Module manifestModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDelegates(int typemdt)
		{
			Type type = DelegateInitializer.manifestModule.ResolveType(33554432 + typemdt);
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				// Each field's token plus a fixed offset gives the token of the method it is bound
				// to.
				MethodInfo method = (MethodInfo)DelegateInitializer.manifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateInitializer()
		{
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.uLYnBi6z3QMJp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateInitializer()
		{
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.uLYnBi6z3QMJp();
			DelegateInitializer.manifestModule = typeof(DelegateInitializer).Assembly.ManifestModule;
		}
	}
}
