/*
 * Property attribute holding Value and PadStr strings plus two flags. The constructor sets the
 * strings to empty, IfThrowExceptionWhenNotFound to true and Nullable to false, so an attribute
 * written without named arguments gets these values.
 */
using System;

namespace NORRAREL.Framework.Client.Net
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HttpAttributes : Attribute
    {
        public HttpAttributes()
        {
            this.Value = "";
            this.PadStr = "";
            this.IfThrowExceptionWhenNotFound = true;
            this.Nullable = false;
        }

        public bool IfThrowExceptionWhenNotFound { get; set; }

        public bool Nullable { get; set; }

        public String Value { get; set; }

        public string PadStr { get; set; }
    }
}
