// Replacement for the SimpleJSON library: the reader of JSON text.
using System;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
	internal class JSONParser
	{
		private readonly string m_Text;
		private int m_Pos;

		private JSONParser(string text) { m_Text = text; }

		// Empty text gives null; malformed text throws.
		public static JSONNode Parse(string aJSON)
		{
			if (aJSON == null) return null;
			var parser = new JSONParser(aJSON);
			parser.SkipWhitespace();
			if (parser.m_Pos >= aJSON.Length) return null;
			JSONNode result = parser.ReadValue();
			parser.SkipWhitespace();
			if (parser.m_Pos < aJSON.Length) throw parser.Error("unexpected text after the value");
			return result;
		}

		private Exception Error(string message)
		{
			return new Exception("JSON Parse: " + message + " at " + m_Pos);
		}

		private void SkipWhitespace()
		{
			while (m_Pos < m_Text.Length && char.IsWhiteSpace(m_Text[m_Pos])) m_Pos++;
		}

		private char Peek()
		{
			if (m_Pos >= m_Text.Length) throw Error("unexpected end");
			return m_Text[m_Pos];
		}

		private void Expect(char c)
		{
			SkipWhitespace();
			if (Peek() != c) throw Error("'" + c + "' expected");
			m_Pos++;
		}

		private JSONNode ReadValue()
		{
			SkipWhitespace();
			char c = Peek();
			if (c == '{') return ReadObject();
			if (c == '[') return ReadArray();
			if (c == '"') return new JSONDataString(ReadString());
			return ReadLiteral();
		}

		private JSONClass ReadObject()
		{
			var obj = new JSONClass();
			Expect('{');
			SkipWhitespace();
			if (Peek() == '}') { m_Pos++; return obj; }
			while (true)
			{
				SkipWhitespace();
				if (Peek() != '"') throw Error("member name expected");
				string key = ReadString();
				Expect(':');
				obj[key] = ReadValue();
				SkipWhitespace();
				char c = Peek();
				m_Pos++;
				if (c == '}') return obj;
				if (c != ',') throw Error("',' or '}' expected");
			}
		}

		private JSONArray ReadArray()
		{
			var array = new JSONArray();
			Expect('[');
			SkipWhitespace();
			if (Peek() == ']') { m_Pos++; return array; }
			while (true)
			{
				array.Add(ReadValue());
				SkipWhitespace();
				char c = Peek();
				m_Pos++;
				if (c == ']') return array;
				if (c != ',') throw Error("',' or ']' expected");
			}
		}

		private string ReadString()
		{
			m_Pos++;
			var sb = new StringBuilder();
			while (true)
			{
				char c = Peek();
				m_Pos++;
				if (c == '"') return sb.ToString();
				if (c != '\\') { sb.Append(c); continue; }
				char e = Peek();
				m_Pos++;
				switch (e)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (m_Pos + 4 > m_Text.Length) throw Error("bad \\u escape");
						sb.Append((char)int.Parse(m_Text.Substring(m_Pos, 4), NumberStyles.AllowHexSpecifier));
						m_Pos += 4;
						break;
					default: sb.Append(e); break;
				}
			}
		}

		// A number, true, false or null.
		private JSONNode ReadLiteral()
		{
			int start = m_Pos;
			while (m_Pos < m_Text.Length && ",]}".IndexOf(m_Text[m_Pos]) < 0 && !char.IsWhiteSpace(m_Text[m_Pos])) m_Pos++;
			string token = m_Text.Substring(start, m_Pos - start);
			if (token == "true" || token == "false") return new JSONData(token, JSONBinaryTag.BoolValue);
			if (token == "null") return new JSONNull();
			int i;
			if (int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return new JSONDataInt(i);
			long l;
			if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return new JSONData(token, JSONBinaryTag.LongValue);
			double d;
			if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new JSONData(token, JSONBinaryTag.DoubleValue);
			throw Error("bad value '" + token + "'");
		}
	}
}
