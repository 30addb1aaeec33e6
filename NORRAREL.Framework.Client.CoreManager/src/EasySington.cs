/*
 * Lazily builds one shared T per closed generic type on the first GetInstance call and returns
 * that same object on every later call until that object is disposed; Dispose does nothing.
 */
using System;
using System.ComponentModel;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 单例模式对象，可用于页面打开窗体始终为一个窗体
    /// </summary>
    /// <typeparam name="T">单例类对象继承自Dispose类型</typeparam>
    public class EasySington<T> : IDisposable where T : class, new()
    {
        public void Dispose()
        {

        }

        private static T t;
        public static T GetInstance()
        {
            if (t == null)
            {
                t = new T();
                var component = t as IComponent;
                if (component != null)
                {
                    component.Disposed += (s, e) => { if (ReferenceEquals(t, s)) t = null; };
                }

            }
            return t;
        }
    }
}
