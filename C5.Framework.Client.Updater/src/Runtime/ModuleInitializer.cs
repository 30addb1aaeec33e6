/*
 * Holds an internal class whose static Initialize method, instance constructor and static
 * constructor all have empty bodies, each marked NoInlining so the JIT keeps it a separate call.
 */
namespace Runtime
{
    internal class ModuleInitializer
    {
        #region Fields (1) 

        private static bool initialized; 
        #endregion

        #region Methods (3) 
    // Methods (3) 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal static void Initialize() 
        { 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
        }

        /// <summary>
        /// The runtime runs this static constructor at most once, before the type is first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
        }

        #endregion
    }
}
