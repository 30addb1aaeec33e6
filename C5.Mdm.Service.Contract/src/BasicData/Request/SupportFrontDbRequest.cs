/*
 * Generic envelope that pairs a Type code string with a payload of any type T. There is no
 * validation and no constraint on T.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.Request
{
    /// <summary>
    /// 支持前置多数据库请求
    /// </summary>
    public class SupportFrontDbRequest<T>
    {
        private string type;
        /// <summary>
        /// 请求Code
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }



        /// <summary>
        /// Holds default(T) until it is set, which is null for reference types.
        /// </summary>
        private T content;
        /// <summary>
        /// 请求实体对象
        /// </summary>
        public T Content
        {
            get { return content; }
            set { content = value; }
        }
    }
}
