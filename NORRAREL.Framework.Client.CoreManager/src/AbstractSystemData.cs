/*
 * Contract for reading system settings by key, where the string and int reads also take a
 * default-value argument.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
  public abstract class AbstractSystemData
  {
    public abstract string AbGetStringValue(string key, string defaultValue);

    public abstract int AbGetIntValue(string key, int defaultValue);

    public abstract string AbSingleParamsByRange(string key);
  }
}
