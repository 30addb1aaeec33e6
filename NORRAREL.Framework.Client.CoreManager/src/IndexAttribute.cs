/*
 * Attribute holding a Type; every read of Instance builds a new object of that type through its
 * public parameterless constructor, and returns null when no type is set.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 程序启动排序特性标记
    /// </summary>
    public class IndexAttribute : Attribute
    {
        /// <summary>
        /// 老程序Session 对象
        /// </summary>
        public Type Type { get; set; }
        public IndexAttribute(Type type)
        {
            Type = type;
        }

        public object Instance
        {
            get
            {
                if (Type != null)
                    return Activator.CreateInstance(Type);
                return null;
            }
        }
    }
}
