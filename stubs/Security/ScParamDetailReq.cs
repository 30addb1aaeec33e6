// Stand-in for the security service's models: Security.Model.ScParamDetailReq, a request about one station's parameters.
namespace Security.Model
{
    public class ScParamDetailReq
    {
        public ScParamDetail ParamDetail { get; set; }
    }
}
