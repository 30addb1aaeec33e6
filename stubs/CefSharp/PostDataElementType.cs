// Stand-in for CefSharp: the kind of a request's post data element.
namespace CefSharp
{
    public enum PostDataElementType
    {
        Empty,
        Bytes,
        File
    }
}
