/*
 * The hot keys of the browser windows (F5 reload, F12 developer tools, Ctrl+F search, Esc ...).
 * AddHotKey registers a key of a form; the form's browser gets a KeyboardHandler, which runs the
 * registered action when that key is pressed in the form. RemoveHotKey drops a closed form's keys,
 * ClearHotKey all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CefSharp;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 浏览器快捷键
    /// </summary>
    public class KeyboardHandler : IKeyboardHandler
    {
        private class HotKey
        {
            public Keys Key;
            public bool Ctrl;
            public Action Action;
        }

        private static readonly Dictionary<IntPtr, List<HotKey>> hotKeys = new Dictionary<IntPtr, List<HotKey>>();
        private static readonly object locker = new object();

        private readonly Form form;

        public KeyboardHandler(Form form)
        {
            this.form = form;
            form.KeyPreview = true;
            form.KeyDown += Form_KeyDown;
        }

        /// <summary>
        /// 注册快捷键
        /// </summary>
        public static void AddHotKey(Form form, Action action, Keys key, bool ctrl = false)
        {
            lock (locker)
            {
                List<HotKey> keys;
                if (!hotKeys.TryGetValue(form.Handle, out keys))
                {
                    keys = new List<HotKey>();
                    hotKeys.Add(form.Handle, keys);
                }
                keys.RemoveAll(k => k.Key == key && k.Ctrl == ctrl);
                keys.Add(new HotKey { Key = key, Ctrl = ctrl, Action = action });
            }
        }

        /// <summary>
        /// 取消窗体的快捷键
        /// </summary>
        public static void RemoveHotKey(IntPtr handle)
        {
            lock (locker)
            {
                hotKeys.Remove(handle);
            }
        }

        /// <summary>
        /// 取消全部快捷键
        /// </summary>
        public static void ClearHotKey()
        {
            lock (locker)
            {
                hotKeys.Clear();
            }
        }

        /// <summary>
        /// 按键时执行窗体注册的快捷键，执行了返回true
        /// </summary>
        public bool OnKeyDown(Keys keyCode, bool ctrl)
        {
            HotKey hotKey;
            lock (locker)
            {
                List<HotKey> keys;
                if (!form.IsHandleCreated || !hotKeys.TryGetValue(form.Handle, out keys))
                {
                    return false;
                }
                hotKey = keys.FirstOrDefault(k => k.Key == keyCode && k.Ctrl == ctrl);
            }
            if (hotKey == null)
            {
                return false;
            }
            hotKey.Action();
            return true;
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (OnKeyDown(e.KeyCode, e.Control))
            {
                e.Handled = true;
            }
        }
    }
}
