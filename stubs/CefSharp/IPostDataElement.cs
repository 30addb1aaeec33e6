// Stand-in for CefSharp: one element of a request's post data.
namespace CefSharp
{
    public interface IPostDataElement
    {
        PostDataElementType Type { get; }
        byte[] Bytes { get; set; }
    }
}
