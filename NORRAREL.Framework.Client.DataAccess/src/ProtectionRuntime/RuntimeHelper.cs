/*
 * Declares an internal helper whose static constructor, Initialize method and constructor all have
 * empty bodies, each marked NoInlining so it stays a distinct call.
 */
using System.Runtime.CompilerServices;
using System.Resources;
using System.Security;
using ProtectionRuntime;

namespace ProtectionRuntime
{
	internal class RuntimeHelper
	{	
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeHelper()
		{
		}
		
		
		private static bool initialized;

		 
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
		

        
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeHelper()
		{
		}
	}
}
