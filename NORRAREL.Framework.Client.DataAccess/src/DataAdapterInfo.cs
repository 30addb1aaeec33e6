/*
 * Plain settings object that describes the four commands of a data adapter. For each of select,
 * delete, update and insert it holds the SQL text, a command type, a timeout and a parameter
 * array, which DBHelper.CreateDataAdapter reads to build the commands. The constructor sets all
 * four command types to Text. The Build flag decides whether the database-specific builder runs on
 * the adapter, and CheckInfos holds a list of BatchParamInfo entries.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class DataAdapterInfo
    {
        #region 属性
        #region 基础属性

        /// <summary>
        /// Always becomes the select command's text. For the delete, update and insert strings
        /// below, a null or empty value means that command is not created.
        /// </summary>
        public string SelectSql { get; set; }

        public string DeleteSql { get; set; }

        public string UpdateSql { get; set; }

        public string InsertSql { get; set; }

        #region 执行过滤时间点

        /// <summary>
        /// 查询过滤时间点
        /// </summary>
        private int selectTimeout;

        /// <summary>
        /// 插入数据过滤时间点
        /// </summary>
        private int insertTimeout;

        /// <summary>
        /// 更新数据过滤时间点
        /// </summary>
        private int updateTimeout;

        /// <summary>
        /// 删除数据过滤时间点
        /// </summary>
        private int deleteTimeout;

        /// <summary>
        /// 查询过滤时间点
        /// </summary>
        public int SelectTimeout
        {
            // Applied as the command timeout in seconds only when greater than zero; the default
            // of 0 keeps the provider default. The same rule holds for the delete, update and
            // insert timeouts.
            get
            {
                return this.selectTimeout;
            }
            set
            {
                this.selectTimeout = value;
            }
        }

        /// <summary>
        /// 删除数据过滤时间点
        /// </summary>
        public int DeleteTimeout
        {
            get
            {
                return this.deleteTimeout;
            }
            set
            {
                this.deleteTimeout = value;
            }
        }

        /// <summary>
        /// 更新数据过滤时间点
        /// </summary>
        public int UpdateTimeout
        {
            get
            {
                return this.updateTimeout;
            }
            set
            {
                this.updateTimeout = value;
            }
        }

        /// <summary>
        /// 插入数据过滤时间点
        /// </summary>
        public int InsertTimeout
        {
            get
            {
                return this.insertTimeout;
            }
            set
            {
                this.insertTimeout = value;
            }
        }
        #endregion

        #region 执行过滤类型
        /// <summary>
        /// 查询,命令类型
        /// </summary>
        private DataCommandType selectCommandType;

        /// <summary>
        /// 更新,命令类型
        /// </summary>
        private DataCommandType updateCommandType;

        /// <summary>
        /// Delete and insert types also start as Text from the constructor. Any value other than
        /// Text or StoredProcedure becomes TableDirect when the commands are built.
        /// </summary>
        private DataCommandType deleteCommandType;

        private DataCommandType insertCommandType;

        public DataCommandType SelectCommandType
        {
            get
            {
                return this.selectCommandType;
            }
            set
            {
                this.selectCommandType = value;
            }
        }

        public DataCommandType DeleteCommandType
        {
            get
            {
                return this.deleteCommandType;
            }
            set
            {
                this.deleteCommandType = value;
            }
        }

        public DataCommandType UpdateCommandType
        {
            get
            {
                return this.updateCommandType;
            }
            set
            {
                this.updateCommandType = value;

            }
        }

        public DataCommandType InsertCommandType
        {
            get
            {
                return this.insertCommandType;
            }
            set
            {
                this.insertCommandType = value;
            }
        }
        #endregion

        #region 执行参数
        /// <summary>
        /// Select parameters are sent with their Value. Delete, update and insert parameters use
        /// only Name, which becomes both the prefixed parameter name and the SourceColumn read from
        /// each row. A null or empty array adds no parameters.
        /// </summary>
        public ParameterInfo[] SelectParameters { get; set; }

        public ParameterInfo[] DeleteParameters { get; set; }

        public ParameterInfo[] UpdateParameters { get; set; }

        public ParameterInfo[] InsertParameters { get; set; }
        #endregion
        #endregion

        public IList<BatchParamInfo> CheckInfos { get; set; }

        /// <summary>
        /// When true, CreateDataAdapter runs the builder's BuildDataAdapter, which for SQL Server
        /// attaches a SqlCommandBuilder; it is false unless set.
        /// </summary>
        public bool Build { get; set; }

        public DataAdapterInfo()
        {
            // All four types start as plain SQL text, so a caller only sets the ones that are
            // stored procedures.
            this.selectCommandType = DataCommandType.Text;
            this.updateCommandType = DataCommandType.Text;
            this.deleteCommandType = DataCommandType.Text;
            this.insertCommandType = DataCommandType.Text;
        }
        #endregion 属性
    }
}
