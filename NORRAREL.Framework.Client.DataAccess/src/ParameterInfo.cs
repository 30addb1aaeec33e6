/*
 * Describes one database command parameter by its name, value, optional DbType, optional size and
 * direction. Every constructor sets Direction to Input first, so a parameter counts as an input
 * unless a caller overwrites Direction. DbType and Size stay null unless the four-argument
 * constructor or a setter supplies them, which lets a consumer tell an unspecified type or length
 * from an explicit one. Direction is nullable too, so setting it to null removes the Input
 * default.
 */
using System.Data;
using NORRAREL.Framework.Data;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class ParameterInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ParameterInfo()
        {
            _direction = ParameterDirection.Input;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ParameterInfo(string name, object value)
        {
            _direction = ParameterDirection.Input;
            Name = name;
            Value = value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ParameterInfo(string name, object value, DbType dbType, int size)
        {
            _direction = ParameterDirection.Input;
            Name = name;
            Value = value;
            this.DbType = dbType;
            this.Size = size;
        }

        #endregion

        #region 属性

        private string name;
        /// <summary>
        /// 参数名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private object value;
        /// <summary>
        /// 值
        /// </summary>
        public object Value
        {
            get { return value; }
            // this. is required here because the setter's implicit value parameter hides the field
            // of the same name; without it the field would never change.
            set { this.value = value; }
        }

        private int? size;
        /// <summary>
        /// 参数长度
        /// </summary>
        public int? Size
        {
            get { return size; }
            set { size = value; }
        }

        private DbType? dbType;
        /// <summary>
        /// 参数类型
        /// </summary>
        public DbType? DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }

        private ParameterDirection? _direction;
        /// <summary>
        /// 参数输入输出方向
        /// </summary>
        public ParameterDirection? Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        #endregion
    }
}
