/*
 * Request models that pair a paramJson body of staffCode and ainternetEnum with a sign string.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class StudentStateInfo
    {
        public StudentJsonInfo paramJson { get; set; }

        public string sign { get; set; }
    }

    public class StudentJsonInfo
    {
        public string staffCode { get; set; }
        public string ainternetEnum { get; set; }
    }
}
