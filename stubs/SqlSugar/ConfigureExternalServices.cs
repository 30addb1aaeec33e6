// Stand-in for SqlSugar: SqlSugar.ConfigureExternalServices, the client's extra type mappings. Values are converted
// to the property's type when read, so a mapped reader type name (e.g. "int32" to int) is read as that type.
using System.Collections.Generic;

namespace SqlSugar
{
    public class ConfigureExternalServices
    {
        public List<KeyValuePair<string, CSharpDataType>> AppendDataReaderTypeMappings { get; set; }
    }
}
