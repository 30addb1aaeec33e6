/*
 * Carries the outcome of an offline or HTTP operation: a success flag, a numeric code, a message
 * and a typed payload. Callers usually start from CreateSuccessResult, with code 0, and downgrade
 * it in place with SetFail. SetFail sets code -1 unless another is passed, so IsOK is the value to
 * test afterwards.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class OfflineResult<T>
    {
        public OfflineResult(bool isOK)
        {
            this.IsOK = isOK;
        }

        public OfflineResult(bool isOK, int resultCode)
        {
            this.IsOK = isOK;
            this.Code = resultCode;
        }

        public OfflineResult(bool isOK, string message)
        {
            this.IsOK = isOK;
            this.Message = message;
        }

        public OfflineResult(bool isOK, int resultCode, string message)
        {
            this.IsOK = isOK;
            this.Code = resultCode;
            this.Message = message;
        }

        public bool IsOK
        {
            get;
            set;
        }

        public int Code
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public T ReturnObject
        {
            get;
            set;
        }

        public Exception InnerException
        {
            get;
            set;
        }

        public object ExtendObject
        {
            get;
            set;
        }

        /// <summary>
        /// Also replaces InnerException, clearing it when no exception is passed; ReturnObject is
        /// left as it was.
        /// </summary>
        public void SetFail(string msg, int code = -1, Exception ex = null)
        {
            this.IsOK = false;
            this.Message = msg;
            this.Code = code;
            this.InnerException = ex;
        }

        /// <summary>
        /// Does not reset InnerException, so an exception kept by an earlier SetFail stays
        /// attached.
        /// </summary>
        public void SetSuccess(string msg, int code = 0)
        {
            this.IsOK = true;
            this.Message = msg;
            this.Code = code;
        }

        public static OfflineResult<T> CreateSuccessResult(T data)
        {
            return new OfflineResult<T>(true, 0, "成功")
            {
                ReturnObject = data
            };
        }

        public static OfflineResult<T> CreateFailedResult(T data)
        {
            return new OfflineResult<T>(false, -1, "失败")
            {
                ReturnObject = data
            };
        }
    }
}
