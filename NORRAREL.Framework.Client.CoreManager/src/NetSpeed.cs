/*
 * Data holders for a network speed check. Each entry describes one tested address with its timing,
 * status and IP. A summary for the front end holds the list, the total time, the overall status
 * and advice.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class NetSpeedEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string ShowUrl { get; set; }

        public string Url { get; set; }

        public string Result { get; set; }

        public NetStatusEnum NetStatus { get; set; }

        public long Miliseconds { get; set; }

        public bool CanNotConnect { get; set; }

        public string IPAddress { get; set; }
    }

    /// <summary>
    /// 返回给前端的实体类型
    /// </summary>
    public class NetSpeedStatEntity
    {
        public List<NetSpeedEntity> NetSpeedList { get; set; }

        public long TotalMiliseconds { get; set; }

        public NetStatusEnum NetStatus { get; set; }

        public string Result
        {
            // Result has no setter and is read from the NetStatus enum description each time, so
            // it always matches NetStatus.
            get { return EnumHelper.GetEnumDescription(NetStatus); }
        }

        public string Advice { get; set; }

        public string IPAddressList { get; set; }
    }
}
