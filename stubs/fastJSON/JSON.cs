// Stand-in for the fastJSON library (not served by any registry here), written from its callers:
// only Parse, ToNiceJSON and RegisterCustomType. Parsing and writing are handed on to Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fastJSON
{
	public delegate string Serialize(object data);
	public delegate object Deserialize(string data);

	public static class JSON
	{
		static readonly Dictionary<Type, Serialize> l_serialize = new Dictionary<Type, Serialize>();

		/// <summary>
		/// Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, whole numbers long,
		/// other numbers double, and true/false, strings and null themselves.
		/// </summary>
		public static object Parse(string json)
		{
			using (var reader = new JsonTextReader(new System.IO.StringReader(json)) { DateParseHandling = DateParseHandling.None })
			{
				return plain(JToken.ReadFrom(reader));
			}
		}

		static object plain(JToken t)
		{
			switch (t)
			{
				case JObject o:
					return o.Properties().ToDictionary(p => p.Name, p => plain(p.Value));
				case JArray a:
					return a.Select(plain).ToList();
				case JValue v when v.Type == JTokenType.Integer:
					return Convert.ToInt64(v.Value);
				case JValue v when v.Type == JTokenType.Float:
					return Convert.ToDouble(v.Value);
				default:
					return ((JValue)t).Value;
			}
		}

		/// <summary>
		/// Indented JSON; a value of a registered custom type is written as the string its
		/// serializer gives.
		/// </summary>
		public static string ToNiceJSON(object data)
		{
			return JsonConvert.SerializeObject(data, Formatting.Indented, new custom_converter());
		}

		/// <summary>
		/// Registers how values of a type are written; Parse has no type information to read them
		/// back with, so the deserializer is not called.
		/// </summary>
		public static void RegisterCustomType(Type type, Serialize serializer, Deserialize deserializer)
		{
			lock (l_serialize)
			{
				l_serialize[type] = serializer;
			}
		}

		class custom_converter : JsonConverter
		{
			public override bool CanRead => false;

			public override bool CanConvert(Type t)
			{
				lock (l_serialize)
				{
					return l_serialize.ContainsKey(t);
				}
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				Serialize f;
				lock (l_serialize)
				{
					f = l_serialize[value.GetType()];
				}
				writer.WriteValue(f(value));
			}

			public override object ReadJson(JsonReader reader, Type t, object existing, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}
		}
	}
}
