/*
 * Wraps another IDataReader and forwards every member, except that the typed getters and GetValue
 * check IsDBNull first and return a fixed default instead of reading a null column.
 */
using System;
using System.Data;

namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 包装 IDataReader：读取 DBNull 时返回类型的默认值（字符串为空串）而不抛异常
    /// </summary>
    public class SafeDataReader : IDataReader
    {
        /// <summary>
        /// The wrapped reader is owned by this wrapper: Close and Dispose act on it directly.
        /// </summary>
        private readonly IDataReader _reader;

        public SafeDataReader(IDataReader dataReader)
        {
            _reader = dataReader;
        }

        /// <summary>
        /// Both indexers go through GetValue, so a DBNull column reads as null here.
        /// </summary>
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public int Depth { get { return _reader.Depth; } }
        public bool IsClosed { get { return _reader.IsClosed; } }
        public int RecordsAffected { get { return _reader.RecordsAffected; } }
        public int FieldCount { get { return _reader.FieldCount; } }

        public void Close() { _reader.Close(); }
        public void Dispose() { _reader.Dispose(); }
        public DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }
        public bool NextResult() { return _reader.NextResult(); }
        public bool Read() { return _reader.Read(); }
        public string GetName(int i) { return _reader.GetName(i); }
        public string GetDataTypeName(int i) { return _reader.GetDataTypeName(i); }
        public Type GetFieldType(int i) { return _reader.GetFieldType(i); }
        public int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public IDataReader GetData(int i) { return _reader.GetData(i); }
        public bool IsDBNull(int i) { return _reader.IsDBNull(i); }
        /// <summary>
        /// GetValues forwards unchanged, so it still fills DBNull.Value for null columns, unlike
        /// GetValue.
        /// </summary>
        public int GetValues(object[] values) { return _reader.GetValues(values); }

        public object GetValue(int i) { return IsDBNull(i) ? null : _reader.GetValue(i); }
        public string GetString(int i) { return IsDBNull(i) ? string.Empty : _reader.GetString(i); }
        /// <summary>
        /// A null boolean column reads as false: the &amp;&amp; skips the underlying read when
        /// IsDBNull is true.
        /// </summary>
        public bool GetBoolean(int i) { return !IsDBNull(i) && _reader.GetBoolean(i); }
        public byte GetByte(int i) { return IsDBNull(i) ? (byte)0 : _reader.GetByte(i); }
        public char GetChar(int i) { return IsDBNull(i) ? char.MinValue : _reader.GetChar(i); }
        public Guid GetGuid(int i) { return IsDBNull(i) ? Guid.Empty : _reader.GetGuid(i); }
        public short GetInt16(int i) { return IsDBNull(i) ? (short)0 : _reader.GetInt16(i); }
        public int GetInt32(int i) { return IsDBNull(i) ? 0 : _reader.GetInt32(i); }
        /// <summary>
        /// Numeric getters return zero for DBNull, so a stored zero and a null cannot be told apart
        /// without IsDBNull.
        /// </summary>
        public long GetInt64(int i) { return IsDBNull(i) ? 0 : _reader.GetInt64(i); }
        public float GetFloat(int i) { return IsDBNull(i) ? 0 : _reader.GetFloat(i); }
        public double GetDouble(int i) { return IsDBNull(i) ? 0 : _reader.GetDouble(i); }
        public decimal GetDecimal(int i) { return IsDBNull(i) ? 0 : _reader.GetDecimal(i); }
        /// <summary>
        /// A null date reads as DateTime.MinValue.
        /// </summary>
        public DateTime GetDateTime(int i) { return IsDBNull(i) ? DateTime.MinValue : _reader.GetDateTime(i); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            // For null binary or character columns, zero is returned as the count read and the
            // buffer is left untouched.
            return IsDBNull(i) ? 0 : _reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            return IsDBNull(i) ? 0 : _reader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        }
    }
}
