// Stand-in for the Spine runtime (a renderer): its JSON reader, which gives dictionaries, lists, strings, numbers (double or long), booleans and null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Spine
{
	public static class Json
	{
		public static object Deserialize(TextReader text)
		{
			var reader = new Reader(text.ReadToEnd());
			reader.SkipWhitespace();
			object value = reader.ReadValue();
			reader.SkipWhitespace();
			if (!reader.AtEnd) throw new Exception("Json: unexpected text at " + reader.Position);
			return value;
		}

		private class Reader
		{
			private readonly string json;
			private int pos;

			public Reader(string json) { this.json = json; }

			public bool AtEnd { get { return pos >= json.Length; } }
			public int Position { get { return pos; } }

			public void SkipWhitespace()
			{
				while (pos < json.Length && char.IsWhiteSpace(json[pos])) pos++;
			}

			private char Next()
			{
				if (pos >= json.Length) throw new Exception("Json: unexpected end");
				return json[pos++];
			}

			private void Expect(char c)
			{
				SkipWhitespace();
				if (Next() != c) throw new Exception("Json: '" + c + "' expected at " + (pos - 1));
			}

			public object ReadValue()
			{
				SkipWhitespace();
				if (AtEnd) throw new Exception("Json: unexpected end");
				char c = json[pos];
				if (c == '{') return ReadObject();
				if (c == '[') return ReadArray();
				if (c == '"') return ReadString();
				return ReadLiteral();
			}

			private Dictionary<string, object> ReadObject()
			{
				var result = new Dictionary<string, object>();
				Expect('{');
				SkipWhitespace();
				if (!AtEnd && json[pos] == '}') { pos++; return result; }
				while (true)
				{
					SkipWhitespace();
					string key = ReadString();
					Expect(':');
					result[key] = ReadValue();
					SkipWhitespace();
					char c = Next();
					if (c == '}') return result;
					if (c != ',') throw new Exception("Json: ',' or '}' expected at " + (pos - 1));
				}
			}

			private List<object> ReadArray()
			{
				var result = new List<object>();
				Expect('[');
				SkipWhitespace();
				if (!AtEnd && json[pos] == ']') { pos++; return result; }
				while (true)
				{
					result.Add(ReadValue());
					SkipWhitespace();
					char c = Next();
					if (c == ']') return result;
					if (c != ',') throw new Exception("Json: ',' or ']' expected at " + (pos - 1));
				}
			}

			private string ReadString()
			{
				if (Next() != '"') throw new Exception("Json: string expected at " + (pos - 1));
				var sb = new StringBuilder();
				while (true)
				{
					char c = Next();
					if (c == '"') return sb.ToString();
					if (c != '\\') { sb.Append(c); continue; }
					char e = Next();
					switch (e)
					{
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						case 't': sb.Append('\t'); break;
						case 'b': sb.Append('\b'); break;
						case 'f': sb.Append('\f'); break;
						case 'u':
							if (pos + 4 > json.Length) throw new Exception("Json: bad \\u escape");
							sb.Append((char)int.Parse(json.Substring(pos, 4), NumberStyles.AllowHexSpecifier));
							pos += 4;
							break;
						default: sb.Append(e); break;
					}
				}
			}

			/// <summary>
			/// Numbers come back as long or double here, while Spine's own reader gives them as
			/// float.
			/// </summary>
			private object ReadLiteral()
			{
				int start = pos;
				while (pos < json.Length && ",]}".IndexOf(json[pos]) < 0 && !char.IsWhiteSpace(json[pos])) pos++;
				string token = json.Substring(start, pos - start);
				if (token == "true") return true;
				if (token == "false") return false;
				if (token == "null") return null;
				long l;
				if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
				double d;
				if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
				throw new Exception("Json: bad value '" + token + "' at " + start);
			}
		}
	}
}
