// Stand-in for mshtml: mshtml.IHTMLElement, an element of an IHTMLDocument2.
namespace mshtml
{
    public interface IHTMLElement
    {
        string innerHTML { get; }
    }
}
