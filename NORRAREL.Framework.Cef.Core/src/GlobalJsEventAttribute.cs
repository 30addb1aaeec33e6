/*
 * Marks a class as a bridge object for page script, giving the name to expose it under and the
 * type to build; RegisterJsObject finds classes by this attribute.
 */
using System;

namespace NORRAREL.Framework.Cef.Core
{
	/// <summary>
	/// 全局的js event运用attribute声明，在执行RegisterJsObject时会找过这些event
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GlobalJsEventAttribute : Attribute
	{
		private readonly string jsEventName;

		private readonly Type type;

		public GlobalJsEventAttribute(string jsName, Type type)
		{
			this.jsEventName = jsName;
			this.type = type;
		}

		public object Instance
		{
			// Calls the type's parameterless constructor on every read, so it returns a new object
			// each time.
			get { return Activator.CreateInstance(type); }
		}

		public string JsEventName { get { return this.jsEventName; } }
	}
}
