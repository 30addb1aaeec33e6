/*
 * Builds, for each instance, a dictionary of 27 operation codes in which every key maps to itself,
 * so callers can test a code with ContainsKey or read it back; every key is also a value of
 * OpCodeEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace C5.Mdm.Client.Common
{
    /// <summary>
    /// 公共字段
    /// </summary>
    public class ContentOpCode
    {
        /// <summary>
        /// The field is public and writable, so callers can add or remove codes; each instance
        /// builds its own dictionary, so such changes reach no other instance.
        /// </summary>
        public Dictionary<int, int> Dictionarys = new Dictionary<int, int>();
        public ContentOpCode()
        {
            // The field initializer runs before this body, so on a new instance the dictionary is
            // non-null and empty, and the entries are always added.
            if (Dictionarys != null && Dictionarys.Count < 1)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so each code listed
                // here must appear once.
                Dictionarys.Add(110, 110);      //建包签扫描
                Dictionarys.Add(111, 111);      //装件入包扫描
                Dictionarys.Add(112, 112);      //从包中删除扫描
                Dictionarys.Add(119, 119);      //封包扫描
                Dictionarys.Add(120, 120);      //建笼签扫描
                Dictionarys.Add(129, 129);      //封签扫描
                Dictionarys.Add(122, 122);      //从笼中删除扫描
                Dictionarys.Add(130, 130);      //建车签扫描
                Dictionarys.Add(131, 131);      //装件入车扫描
                Dictionarys.Add(132, 132);      //从车中删除扫描
                Dictionarys.Add(135, 135);      //建航空发货车签
                Dictionarys.Add(136, 136);      //航空发货扫描
                Dictionarys.Add(139, 139);      //封车扫描
                Dictionarys.Add(140, 140);      //发车扫描
                Dictionarys.Add(150, 150);      //留仓件入扫描
                Dictionarys.Add(155, 155);      //留仓件出扫描
                Dictionarys.Add(160, 160);      //到车扫描
                Dictionarys.Add(170, 170);      //解封车扫描
                Dictionarys.Add(171, 171);      //下车扫描
                Dictionarys.Add(175, 175);      //建航空提货车扫描
                Dictionarys.Add(176, 176);      //航空提货扫描
                Dictionarys.Add(180, 180);      //解包签扫描
                Dictionarys.Add(181, 181);      //拆包扫描
                Dictionarys.Add(185, 185);      //箱内抽件扫描
                Dictionarys.Add(190, 190);      //解笼签扫描
                Dictionarys.Add(191, 191);      //拆笼扫描
                Dictionarys.Add(910, 910);      //国际部出口件收入扫描
            }
        }

    }
}
