/*
 * Formats WCF operation messages as JSON text inside a single XML element. A request carries a
 * JSON array holding one value per input part, in order. A reply carries an object whose "result"
 * holds the return value and whose "outs" holds the out parts. The formatter caches the part lists
 * and return type from the operation description once, and each serialize and deserialize pair
 * relies on the same ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 操作行为：该操作的参数、ref 参数与返回值以 JSON（Json.NET）放进消息体传送，代替 DataContractSerializer 的 XML；
    /// 客户端与服务端用同一契约，两头装上同一格式器
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class JsonBehaviorttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            return; clientOperation.Formatter = new JsonMessageFormatter(operationDescription);
            clientOperation.SerializeRequest = true;
            clientOperation.DeserializeReply = true;
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            return; dispatchOperation.Formatter = new JsonMessageFormatter(operationDescription);
            dispatchOperation.DeserializeRequest = true;
            dispatchOperation.SerializeReply = true;
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }

    /// <summary>
    /// JSON 消息格式器：请求体为入参数组，应答体为 {"result":返回值,"outs":[ref 参数]}
    /// </summary>
    internal class JsonMessageFormatter : IClientMessageFormatter, IDispatchMessageFormatter
    {
        /// <summary>
        /// Null properties inside serialized objects are dropped. Top-level nulls are still written
        /// as JSON null by Token.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        private readonly OperationDescription operation;
        private readonly List<MessagePartDescription> ins;
        private readonly List<MessagePartDescription> outs;
        private readonly Type returnType;

        public JsonMessageFormatter(OperationDescription operation)
        {
            this.operation = operation;
            ins = operation.Messages[0].Body.Parts.ToList();
            // Out parts come from the reply message. An operation with only one message gets an
            // empty list and a void return type.
            outs = operation.Messages.Count > 1 ? operation.Messages[1].Body.Parts.ToList() : new List<MessagePartDescription>();
            returnType = operation.Messages.Count > 1 && operation.Messages[1].Body.ReturnValue != null
                ? operation.Messages[1].Body.ReturnValue.Type : typeof(void);
        }

        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            // Missing trailing parameters are sent as null, so the array always has exactly one
            // entry per input part.
            var body = new JArray(ins.Select((p, i) => Token(i < parameters.Length ? parameters[i] : null)));
            return Message.CreateMessage(messageVersion, operation.Messages[0].Action, new JsonBodyWriter(operation.Name, body));
        }

        /// <summary>
        /// Fills the parameters by position from the JSON array. A missing or null entry becomes
        /// the type's default value.
        /// </summary>
        public void DeserializeRequest(Message message, object[] parameters)
        {
            var body = (JArray)ReadBody(message);
            for (int i = 0; i < ins.Count && i < parameters.Length; i++)
            {
                parameters[i] = ToObject(body[i], ins[i].Type);
            }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            var body = new JObject
            {
                ["result"] = returnType == typeof(void) ? null : Token(result),
                ["outs"] = new JArray(outs.Select((p, i) => Token(parameters[OutIndex(parameters, i)])))
            };
            // The reply element is named after the operation plus "Response", while the request
            // element uses the bare operation name.
            return Message.CreateMessage(messageVersion, operation.Messages[1].Action, new JsonBodyWriter(operation.Name + "Response", body));
        }

        public object DeserializeReply(Message message, object[] parameters)
        {
            // A fault body is not the JSON wrapper, so it is turned into a FaultException before
            // the body is read.
            if (message.IsFault)
            {
                throw new System.ServiceModel.FaultException(MessageFault.CreateFault(message, int.MaxValue), message.Headers.Action);
            }
            var body = (JObject)ReadBody(message);
            var values = (JArray)body["outs"];
            for (int i = 0; i < outs.Count; i++)
            {
                parameters[OutIndex(parameters, i)] = ToObject(values[i], outs[i].Type);
            }
            return returnType == typeof(void) ? null : ToObject(body["result"], returnType);
        }

        /// <summary>
        /// ref 参数在数组中的位置：数组只有出参时按出参顺序，数组是全部参数时按同名入参的位置
        /// </summary>
        private int OutIndex(object[] parameters, int outIndex)
        {
            if (parameters.Length == outs.Count)
            {
                return outIndex;
            }
            return ins.FindIndex(p => p.Name == outs[outIndex].Name);
        }

        private static JToken Token(object value)
        {
            // Null becomes an explicit JSON null, so array positions stay aligned with the part
            // list.
            return value == null ? JValue.CreateNull() : JToken.FromObject(value, JsonSerializer.Create(Settings));
        }

        private static object ToObject(JToken token, Type type)
        {
            if (token == null || token.Type == JTokenType.Null)
            {
                // A value-type part never receives null. For example, an absent int becomes 0.
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return token.ToObject(type, JsonSerializer.Create(Settings));
        }

        private static JToken ReadBody(Message message)
        {
            using (XmlDictionaryReader reader = message.GetReaderAtBodyContents())
            {
                // The element's text content is the JSON string written by JsonBodyWriter.
                return JToken.Parse(reader.ReadElementContentAsString());
            }
        }

        private class JsonBodyWriter : BodyWriter
        {
            private readonly string name;
            private readonly JToken body;

            public JsonBodyWriter(string name, JToken body)
                : base(true)
            {
                this.name = name;
                this.body = body;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement(name, "http://tempuri.org/");
                // The JSON is written unindented as escaped text, not as XML child nodes.
                writer.WriteString(body.ToString(Newtonsoft.Json.Formatting.None));
                writer.WriteEndElement();
            }
        }
    }
}
