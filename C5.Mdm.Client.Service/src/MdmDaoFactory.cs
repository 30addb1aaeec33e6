/*
 * Resolves an object from the Spring application context by type name, dropping a leading "I", so
 * IVersionDao resolves "VersionDao". A result not of type T comes back as null.
 */
using System;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service
{
    public class MdmDaoFactory
    {
        public static T CreateInstance<T>() where T : class
        {
            try
            {
                Spring.Context.IApplicationContext applicationContext = SpringContextFactory.CreateApplicationContext();
                Type type = typeof(T);
                return applicationContext.GetObject(type.Name.StartsWith("I") ? type.Name.Substring(1) : type.Name) as T;
            }
            catch (Exception)
            {
                throw;
            }

        }
    }

}
