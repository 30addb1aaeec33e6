// Stand-in for CefSharp: the post data of a request.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public interface IPostData : IDisposable
    {
        bool IsDisposed { get; }
        IList<IPostDataElement> Elements { get; }
        void RemoveElements();
        IPostDataElement CreatePostDataElement();
        bool AddElement(IPostDataElement element);
    }
}
