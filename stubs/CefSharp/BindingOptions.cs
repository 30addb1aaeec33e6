// Stand-in for CefSharp: how a .NET object is bound for page script.
namespace CefSharp
{
    public class BindingOptions
    {
        public BindingOptions()
        {
            CamelCaseJavascriptNames = true;
        }

        /// <summary>When false, page script sees the .NET member names unchanged.</summary>
        public bool CamelCaseJavascriptNames { get; set; }
    }
}
