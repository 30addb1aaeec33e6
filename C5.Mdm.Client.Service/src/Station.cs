/*
 * Holds a single station code in a get/set property with no validation.
 */
namespace C5.Mdm.Client.Service
{
    public class Station
    {
        private string _stationCode;
        public string stationCode
        {
            get
            {
                return _stationCode;
            }
            set
            {
                _stationCode = value;
            }
        }
    }
}
