/*
 * Holds an integer result code and a message string, each exposed through a plain read/write
 * property.
 */
namespace C5.Common
{
public class BaseReturnInfo
{
    private int retVal;
    public int RetVal
    {
        get { return retVal; }
        set { retVal = value; }
    }
    private string retMessage;
    public string RetMessage
    {
        get { return retMessage; }
        set { retMessage = value; }
    }
}
}
