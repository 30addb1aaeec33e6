/*
 * Resolves the IAuthProvider from the Spring.NET context object named AuthProvider on the first
 * call and caches it in a static field.
 */
using System;
using NORRAREL.Framework.Core;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthProviderFactory
    {
        private static IAuthProvider authProvider;

        public static IAuthProvider Create()
        {
            // A failed lookup leaves the field null, so the next call tries again.
            if (authProvider == null)
            {
                try
                {
                    authProvider = (IAuthProvider)Spring.Context.Support.ContextRegistry.GetContext().GetObject("AuthProvider");
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(ex);
                }
            }
            return authProvider;
        }

    }
}
