/*
 * Table of login keys, each paired with an empty second column, that LoginSettings takes as its
 * default values.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class DefaultLoginSettings
    {
        public static string[,] Values = new string[,] { 
        //1、需要配置项的key， 2、需要配置项的desction
          { LoginSettings.UserName, ""},
        { LoginSettings.PWD, ""} 
        };

    }
}
