// Replacement for the SimpleJSON library: JSON nodes (objects, arrays, values) that parse and write JSON text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
	public abstract class JSONNode
	{
		public virtual JSONNode this[int aIndex] { get { return null; } set { } }
		public virtual JSONNode this[string aKey] { get { return null; } set { } }
		public virtual string Value { get { return string.Empty; } set { } }
		public virtual int Count { get { return 0; } }

		public virtual void Add(string aKey, JSONNode aItem) { }
		public virtual void Add(JSONNode aItem) { Add(string.Empty, aItem); }

		public virtual string AsString { get { return Value; } set { Value = value; } }

		public virtual int AsInt
		{
			get
			{
				int v;
				if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return v;
				double d;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
			}
		}

		public virtual long AsLong
		{
			get
			{
				long v;
				if (long.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return v;
				double d;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : 0L;
			}
		}

		public virtual float AsFloat { get { return (float)AsDouble; } }

		public virtual double AsDouble
		{
			get
			{
				double v;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0;
			}
		}

		public virtual bool AsBool
		{
			get
			{
				bool v;
				if (bool.TryParse(Value, out v)) return v;
				return !string.IsNullOrEmpty(Value);
			}
		}

		public virtual JSONArray AsArray { get { return this as JSONArray; } }
		public virtual JSONClass AsObject { get { return this as JSONClass; } }

		public override string ToString()
		{
			var sb = new StringBuilder();
			WriteTo(sb);
			return sb.ToString();
		}

		internal abstract void WriteTo(StringBuilder sb);

		public static implicit operator JSONNode(string s) { return s == null ? null : new JSONDataString(s); }
		public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

		// A missing member reads as a node that equals null, as in SimpleJSON.
		public static bool operator ==(JSONNode a, object b)
		{
			bool aNull = ReferenceEquals(a, null) || a is JSONLazyCreator || a is JSONNull;
			bool bNull = ReferenceEquals(b, null) || b is JSONLazyCreator || b is JSONNull;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b) { return !(a == b); }
		public override bool Equals(object obj) { return this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		public static JSONNode Parse(string aJSON)
		{
			return JSONParser.Parse(aJSON);
		}
	}

	public static class JSON
	{
		public static JSONNode Parse(string aJSON) { return JSONNode.Parse(aJSON); }
	}

	public class JSONArray : JSONNode, IEnumerable<JSONNode>
	{
		private readonly List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNode this[int aIndex]
		{
			get { return aIndex < 0 || aIndex >= m_List.Count ? new JSONLazyCreator(this) : m_List[aIndex]; }
			set
			{
				if (aIndex < 0 || aIndex >= m_List.Count) m_List.Add(value);
				else m_List[aIndex] = value;
			}
		}

		public override JSONNode this[string aKey] { get { return new JSONLazyCreator(this); } set { m_List.Add(value); } }
		public override int Count { get { return m_List.Count; } }

		public override void Add(string aKey, JSONNode aItem) { m_List.Add(aItem); }

		public JSONNode Remove(int aIndex)
		{
			if (aIndex < 0 || aIndex >= m_List.Count) return null;
			JSONNode removed = m_List[aIndex];
			m_List.RemoveAt(aIndex);
			return removed;
		}

		public IEnumerator<JSONNode> GetEnumerator() { return m_List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		internal override void WriteTo(StringBuilder sb)
		{
			sb.Append('[');
			for (int i = 0; i < m_List.Count; i++)
			{
				if (i > 0) sb.Append(',');
				if (m_List[i] == null) sb.Append("null");
				else m_List[i].WriteTo(sb);
			}
			sb.Append(']');
		}
	}

	public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>>
	{
		private readonly Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public Dictionary<string, JSONNode> Dict { get { return m_Dict; } }

		public override JSONNode this[string aKey]
		{
			get
			{
				JSONNode node;
				return m_Dict.TryGetValue(aKey, out node) ? node : new JSONLazyCreator(this, aKey);
			}
			set { m_Dict[aKey] = value; }
		}

		public override int Count { get { return m_Dict.Count; } }

		public override void Add(string aKey, JSONNode aItem)
		{
			if (string.IsNullOrEmpty(aKey)) aKey = Guid.NewGuid().ToString();
			m_Dict[aKey] = aItem;
		}

		public JSONNode Remove(string aKey)
		{
			JSONNode node;
			if (!m_Dict.TryGetValue(aKey, out node)) return null;
			m_Dict.Remove(aKey);
			return node;
		}

		public bool ContainsKey(string aKey) { return m_Dict.ContainsKey(aKey); }

		public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() { return m_Dict.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		internal override void WriteTo(StringBuilder sb)
		{
			sb.Append('{');
			bool first = true;
			foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
			{
				if (!first) sb.Append(',');
				first = false;
				WriteString(sb, pair.Key);
				sb.Append(':');
				if (pair.Value == null) sb.Append("null");
				else pair.Value.WriteTo(sb);
			}
			sb.Append('}');
		}
	}

	// A value: a string, or a number, true, false or null written as it stands.
	public class JSONData : JSONNode
	{
		private string m_Data;

		public JSONData(string aData, JSONBinaryTag aTag)
		{
			m_Data = aData ?? string.Empty;
			Tag = aTag;
		}

		public JSONBinaryTag Tag { get; protected set; }
		public override string Value { get { return m_Data; } set { m_Data = value ?? string.Empty; } }

		internal override void WriteTo(StringBuilder sb)
		{
			if (Tag == JSONBinaryTag.StringValue) WriteString(sb, m_Data);
			else sb.Append(m_Data.Length == 0 ? "null" : m_Data);
		}
	}

	public class JSONDataString : JSONData
	{
		public JSONDataString(string aData) : base(aData, JSONBinaryTag.StringValue) { }
	}

	public class JSONDataInt : JSONData
	{
		public JSONDataInt(int aData) : base(aData.ToString(CultureInfo.InvariantCulture), JSONBinaryTag.IntValue) { }
	}

	// The JSON null: equals null and reads as empty.
	internal class JSONNull : JSONNode
	{
		internal override void WriteTo(StringBuilder sb) { sb.Append("null"); }
	}

	// What reading a missing member gives: equals null, reads as empty, and becomes a member of its parent once a value is set on it.
	internal class JSONLazyCreator : JSONNode
	{
		private JSONNode m_Node;
		private readonly string m_Key;

		public JSONLazyCreator(JSONNode aNode) { m_Node = aNode; }
		public JSONLazyCreator(JSONNode aNode, string aKey) { m_Node = aNode; m_Key = aKey; }

		private void Set(JSONNode aVal)
		{
			if (m_Key == null) m_Node.Add(aVal);
			else m_Node.Add(m_Key, aVal);
			m_Node = null;
		}

		public override JSONNode this[int aIndex]
		{
			get { return new JSONLazyCreator(this); }
			set { var array = new JSONArray(); array.Add(value); Set(array); }
		}

		public override JSONNode this[string aKey]
		{
			get { return new JSONLazyCreator(this, aKey); }
			set { var obj = new JSONClass(); obj.Add(aKey, value); Set(obj); }
		}

		public override void Add(JSONNode aItem) { var array = new JSONArray(); array.Add(aItem); Set(array); }
		public override void Add(string aKey, JSONNode aItem) { var obj = new JSONClass(); obj.Add(aKey, aItem); Set(obj); }

		internal override void WriteTo(StringBuilder sb) { }
	}
}
