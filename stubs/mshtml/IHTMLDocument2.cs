// Stand-in for mshtml: mshtml.IHTMLDocument2, an HTML document of Internet Explorer's engine. Under Mono no
// browser document implements it, so a cast to it fails and the caller's error path runs.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
    }
}
