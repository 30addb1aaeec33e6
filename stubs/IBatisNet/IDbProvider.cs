// Stand-in for IBatisNet: IBatisNet.Common.IDbProvider, the ADO.NET provider of a data source.
using System.Data.Common;

namespace IBatisNet.Common
{
    public interface IDbProvider
    {
        string Name { get; }

        string ParameterPrefix { get; }

        DbProviderFactory Factory { get; }
    }
}
