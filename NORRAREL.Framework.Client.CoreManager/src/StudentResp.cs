/*
 * Response models for the learning-center password-expiry check: success, msg and code, with a
 * StudentRespInfo payload holding alterFlag, url and alterMes.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    ///学习中心密码过期验证返回
    /// </summary>
    public  class StudentResp
    {
        public bool success { get; set; }
        public string msg { get; set; }
        public int code { get; set; }
        public StudentRespInfo data { get; set; }


    }
  
    public class StudentRespInfo
    {
        public int alterFlag { get; set; }
        public string url { get; set; }
        public string alterMes { get; set; }

    }



}
