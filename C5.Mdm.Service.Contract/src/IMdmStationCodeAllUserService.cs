/*
 * WCF contract of two lookups, each taking one code string and returning a DataTable with no
 * schema fixed here; failures travel as WcfServiceFault.
 */
using System.ServiceModel;
using NORRAREL.Framework.Wcf;
using System.Data;
using System.Data.SqlClient;

namespace C5.Mdm.Service.Contract
{
  [ServiceContract]
  public interface IMdmStationCodeAllUserService
  {
    [FaultContract(typeof(WcfServiceFault))]
    [OperationContract]
    DataTable FindAllUserStationCode(string stationCode);

    [OperationContract]
    [FaultContract(typeof(WcfServiceFault))]
    DataTable FindUserNameStationCode(string userCode);

  }
}
