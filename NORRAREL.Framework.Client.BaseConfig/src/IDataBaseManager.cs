/*
 * Declares a contract whose implementers provide one parameterless, bool-returning CreateDataBase
 * operation.
 */
namespace NORRAREL.Framework.Client.BaseConfig
{
    public interface IDataBaseManager
    {
        bool CreateDataBase();
    }
}
