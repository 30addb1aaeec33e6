/*
 * Defines generic envelopes that carry a list of records into and out of an upload call, a table
 * of content operation codes, and string codes for customer kinds. The envelopes only hold a list
 * reference. The code table is built anew by each ContentOpCode constructor, so instances share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace C5.Mdm.Service.Contract
{
    public class UploadRequest<T>
    {
        /// <summary>
        /// Starts as null until set; the property stores and returns the same list reference
        /// without copying, so changes made through one holder are seen by every other holder of
        /// that list.
        /// </summary>
        private List<T> _uploadRecords;
        /// <summary>
        /// 上传的记录集合
        /// </summary>
        public List<T> UploadRecords { get { return _uploadRecords; } set { _uploadRecords = value; } }
    }

    public class UploadResponse<T>
    {
        /// <summary>
        /// Like the request's list, this is null until assigned and is handed back by reference.
        /// </summary>
        private List<T> _responseRecords;
        public List<T> ResponseRecords { get { return _responseRecords; } set { _responseRecords = value; } }

    }

    /// <summary>
    /// 内件单操作代码
    /// </summary>
   public class ContentOpCode
   {
       /// <summary>
       /// 操作代码字典
       /// </summary>
       public Dictionary<int, int> Dictionarys;

       /// <summary>
       /// Fills the table with 27 codes, each mapped to itself, so the dictionary works as a set of
       /// known codes. Insertion order does not matter, but Dictionary.Add throws ArgumentException
       /// on a repeated key; listing 110 a second time, for example, would make construction fail.
       /// </summary>
       public ContentOpCode()
       {
           //字典初始化
           Dictionarys = new Dictionary<int, int>();


           //操作代码
           if (Dictionarys != null && Dictionarys.Count < 1)
           {
               //揽收:110
               Dictionarys.Add(110, 110);

               //揽件通知中心路由:111
               Dictionarys.Add(111, 111);

               //揽件通知省级路由:112
               Dictionarys.Add(112, 112);

               //到达扫描:119
               Dictionarys.Add(119, 119);

               //发出扫描:120
               Dictionarys.Add(120, 120);

               //扫描丢失:129
               Dictionarys.Add(129, 129);

               //装车:122
               Dictionarys.Add(122, 122);

               //发货:130
               Dictionarys.Add(130, 130);

               //交接:131
               Dictionarys.Add(131, 131);

               //起飞:132
               Dictionarys.Add(132, 132);

               //航班落地:135
               Dictionarys.Add(135, 135);

               //交接落地:136
               Dictionarys.Add(136, 136);

               //改单重:139
               Dictionarys.Add(139, 139);

               //保价:140
               Dictionarys.Add(140, 140);

               //海关检验检验:150
               Dictionarys.Add(150, 150);

               //退回发货:155
               Dictionarys.Add(155, 155);

               //签收:160
               Dictionarys.Add(160, 160);

               //签收成功:170
               Dictionarys.Add(170, 170);

               //问题件上报:171
               Dictionarys.Add(171, 171);

               //问题件中心处理:175
               Dictionarys.Add(175, 175);

               //问题件客户处理:176
               Dictionarys.Add(176, 176);

               //理赔申请:180
               Dictionarys.Add(180, 180);
               
               //理赔受理:181
               Dictionarys.Add(181, 181);

               //理赔处理:185
               Dictionarys.Add(185, 185);

               //召回:190
               Dictionarys.Add(190, 190);

               //撤销召回:191
               Dictionarys.Add(191, 191);

               //倒包扫描:910
               Dictionarys.Add(910, 910);
           }
       }

     

   }

   public class CustomerType
   {
       /// <summary>
       /// EN marks agreement (e-commerce) customers and SK marks walk-in customers; both are plain
       /// string values.
       /// </summary>
       public static string EN= "EN";//电商(协议)客户
       public static string SK = "SK";//散客客户
   }
}
