/*
 * Holds a dotted version string and, through IComparable, orders versions segment by segment as
 * integers.
 */
using System;
using System.Text.RegularExpressions;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 脚本版本
    /// </summary>
    public class ScriptVersion : IComparable<ScriptVersion>
    {
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="versionno"></param>
        public ScriptVersion(string versionno)
        {
            // The pattern must match the whole string. On a match the original text is
            // kept unchanged and split on '.'; otherwise the constructor throws ArgumentException.
            Regex regex = new Regex(@"^(([0-9]|([1-9]([0-9]*)))\.){3}([0-9]|([1-9]([0-9]*)))\z");

            if (regex.IsMatch(versionno))
            {
                this.VersionNo = versionno;
                VersionArray = this.VersionNo.Split('.');
            }
            else
            {
                throw new ArgumentException("版本号不符合规范:版本号格式为四段格式，每一段为0~99的数字，每段间以符号.分割");
            }
        }

        /// <summary>
        /// 数组
        /// </summary>
        public string[] VersionArray
        {
            get;
            private set;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNo
        {
            get;
            set;
        }

        /// <summary>
        /// 逐段比较两个版本的大小，
        /// 当前版本较小返回负数，较大返回正数，相同返回0
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public int CompareTo(ScriptVersion version)
        {
            for (var i = 0; i < VersionArray.Length; i++)
            {
                var thisSegment = int.Parse(VersionArray[i]);
                var otherSegment = int.Parse(version.VersionArray[i]);
                var tempInt = thisSegment - otherSegment;
                if (tempInt != 0)
                {
                    return tempInt;
                }
            }

            return 0;
        }
    }
}
