/*
 * Json.NET date converter with two different paths. Writing always uses the fixed pattern
 * "yyyy-MM-dd HH:mm:ss". Reading expects an object that carries a "time" field in epoch
 * milliseconds, not a date string. That count is added to 1970-01-01 and converted to local time,
 * so {"time":1000} reads as one second past the epoch in the machine's time zone.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public class ConvertJsonDate : IsoDateTimeConverter
    {
        public ConvertJsonDate()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Set on every write, so any format given to the base converter beforehand is
            // replaced.
            base.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            base.WriteJson(writer, value, serializer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            // The depth of the opening token is the depth of its matching EndObject, which is how
            // the loop below finds the end of this object.
            var depth = reader.Depth;
            // The epoch has DateTimeKind Unspecified, which ToLocalTime treats as UTC.
            DateTime? dt = new DateTime(1970, 1, 1);
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            while (reader.Read() && !(reader.TokenType == JsonToken.EndObject && reader.Depth == depth))
            {
                if (reader.Value != null && reader.Value.ToString() == "time")
                {
                    reader.Read();
                    // The token right after the "time" key is taken as a millisecond count. A
                    // repeated "time" key adds again instead of replacing the first value.
                    dt = dt.Value.AddMilliseconds(Convert.ToInt64(reader.Value));
                }
            }
            // Without a "time" key, the epoch itself is returned, converted to local time.
            return dt.Value.ToLocalTime();
        }
    }
}
