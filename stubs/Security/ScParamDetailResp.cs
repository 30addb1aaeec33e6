// Stand-in for the security service's models: Security.Model.ScParamDetailResp, the service's answer:
// RespCode "1" on success, and the station's stored parameters (null when it has none).
namespace Security.Model
{
    public class ScParamDetailResp
    {
        public string RespCode { get; set; }

        public ScParamDetail ScParamDetails { get; set; }
    }
}
