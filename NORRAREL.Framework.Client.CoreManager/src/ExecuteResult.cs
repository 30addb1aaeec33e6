/*
 * Carries the outcome of an operation: a success flag, a numeric code, a message, a typed return
 * value, an optional exception and an untyped extra object. Results come from the constructors or
 * the two static factories and can be changed later with SetFail or SetSuccess. By those helpers'
 * defaults, code 0 means success and -1 means failure.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 执行结果对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ExecuteResult<T>
    {
        /// <summary>
        /// 初始化一个<see cref="ExecuteResult"/>类型的新实例
        /// </summary>
        /// <param name="isOK">执行结果</param>
        public ExecuteResult(bool isOK)
        {
            // Code stays 0 and Message stays null when a constructor does not set them. So a
            // failed result built here still carries code 0.
            this.IsOK = isOK;
        }
        /// <summary>
        /// 初始化一个<see cref="ExecuteResult"/>类型的新实例
        /// </summary>
        /// <param name="isOK">执行结果</param>
        /// <param name="resultCode">结果Code</param>
        public ExecuteResult(bool isOK, int resultCode)
        {
            this.IsOK = isOK;
            this.Code = resultCode;
        }

        /// <summary>
        /// 初始化一个<see cref="ExecuteResult"/>类型的新实例
        /// </summary>
        /// <param name="isOK">执行结果</param>
        /// <param name="message">描述</param>
        public ExecuteResult(bool isOK, string message)
        {
            this.IsOK = isOK;
            this.Message = message;
        }

        /// <summary>
        /// 初始化一个<see cref="ExecuteResult"/>类型的新实例
        /// </summary>
        /// <param name="isOK">执行结果</param>
        /// <param name="resultCode">结果Code</param>
        /// <param name="message">描述</param>
        public ExecuteResult(bool isOK, int resultCode, string message)
        {
            this.IsOK = isOK;
            this.Code = resultCode;
            this.Message = message;
        }

        /// <summary>
        /// 执行结果是否成功
        /// </summary>
        public bool IsOK { get; set; }

        /// <summary>
        /// 定义一个Result Code
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 执行结果描述
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 执行返回的对象
        /// </summary>
        public T ReturnObject { get; set; }

        /// <summary>
        /// 内部异常
        /// </summary>
        public Exception InnerException { get; set; }

        /// <summary>
        /// 扩展返回对象
        /// </summary>
        public object ExtendObject { get; set; }

        /// <summary>
        /// 设置执行失败情况
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="code"></param>
        /// <param name="ex"></param>
        public void SetFail(string msg, int code = -1, Exception ex = null)
        {
            // Code, message and exception are replaced together. With the defaults, the code
            // becomes -1 and any earlier exception is cleared to null. ReturnObject is left as it
            // was.
            IsOK = false;
            Message = msg;
            Code = code;
            InnerException = ex;
        }

        /// <summary>
        /// 设置执行成功的结果
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="code"></param>
        public void SetSuccess(string msg, int code = 0)
        {
            // InnerException and ReturnObject are not touched. An exception stored by an earlier
            // SetFail is still present after the result is marked successful.
            IsOK = true;
            Message = msg;
            Code = code;
        }

        /// <summary>
        /// 执行成功的ExecuteResult
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ExecuteResult<T> CreateSuccessResult(T data)
        {
            return new ExecuteResult<T>(true, 0, "成功")
            {
                ReturnObject = data
            };
        }

        /// <summary>
        /// 执行失败的ExecuteResult
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ExecuteResult<T> CreateFailedResult(T data)
        {
            // ReturnObject is set even on failure, together with IsOK false, Code -1 and Message
            // 失败.
            return new ExecuteResult<T>(false, -1, "失败")
            {
                ReturnObject = data
            };
        }
    }
}
