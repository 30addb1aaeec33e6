/*
 * Internal class holding a static initialized flag and an empty Initialize entry point.
 */
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Utility;
using System.ServiceModel;
using NORRAREL.Framework.Wcf;
using Newtonsoft.Json;

namespace ContractRuntime
{
    internal class RuntimeInitializer
    {
        static bool initialized;

        /// <summary>
        /// NoInlining keeps calls to this empty method from being inlined away by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
    
}
