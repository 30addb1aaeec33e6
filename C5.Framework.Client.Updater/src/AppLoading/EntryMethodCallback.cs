/*
 * Declares a callback type that takes a string array of arguments and returns nothing.
 */
namespace C5.Framework.Client.Updater.AppLoading
{
    public delegate void EntryMethodCallback(string[] args);
}
