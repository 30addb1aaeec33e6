// Stand-in for the security service's models: Security.Model.ScParamDetail, a station's automatic booking days.
namespace Security.Model
{
    public class ScParamDetail
    {
        public string Station_code { get; set; }

        public int Day_billing { get; set; }

        public int Day_delivery { get; set; }

        public string Modify_user_code { get; set; }

        public string Mac_address { get; set; }
    }
}
