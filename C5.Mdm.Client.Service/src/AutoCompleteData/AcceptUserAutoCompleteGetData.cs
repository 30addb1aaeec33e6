/*
 * Supplies autocomplete rows for a user picker from a back-office staff table that is loaded once
 * per instance and then filtered in memory. Both overloads share the lazily filled datatable, so
 * whichever runs first does the load and later calls reuse it. The keyed overload returns a view
 * matching the key anywhere in LOGINCODE or NAMECODE, and the parameterless one returns the whole
 * table.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 收件员自动查询
    /// </summary>
    public class AcceptUserAutoCompleteGetData : IAutoCompleteGetData
    {
        /// <summary>
        /// Public; if it is set before a call, its rows are used and no service lookup happens.
        /// </summary>
        public DataTable datatable;
        private readonly string loginName;

        /// <summary>
        /// 收件员自动查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AcceptUserAutoCompleteGetData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AcceptUserAutoCompleteGetData(string loginUserName)
        {
            loginName = loginUserName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Doubled quotes keep the key inside the filter literal: " o'b " becomes "o''b",
                // giving LIKE '%o''b%'. A null or empty key gives '%%', which matches every row
                // with a non-null value.
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                if (string.IsNullOrEmpty(loginName))
                {
                    //取得网点所有用户信息
                    datatable = UserDataService.FindAllBackStaffUserInfo();
                }
                else
                {
                    //取得网点除自己以外的用户信息
                    datatable = UserDataService.FindBackStaffUserInfo();
                }
            }

            try
            {
                //按指定的keyvalue过滤出部分数据
                var dataview = new DataView(datatable)
                                   {
                                       RowFilter =
                                           @"LOGINCODE LIKE '%" + keyValue + "%' OR NAMECODE LIKE '%" + keyValue +
                                           "%'"
                                   };
                return dataview;
            }
            catch (Exception ex)
            {
                // An invalid filter throws when RowFilter is set; the error is shown via CommonUI
                // and the caller gets null instead of a view.
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            //取得对应网点用户信息
            if (datatable == null)
            {
                if (string.IsNullOrEmpty(loginName))
                {
                    //取得网点所有用户信息
                    datatable = UserDataService.FindAllBackStaffUserInfo();
                }
                else
                {
                    //取得网点除自己以外的用户信息
                    datatable = UserDataService.FindBackStaffUserInfo();
                }
            }
            return datatable.DefaultView;
        }
    }
}
