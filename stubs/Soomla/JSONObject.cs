// Stand-in for the Soomla SDK (core): the JSON object its items describe themselves with; it prints
// as JSON text.
using System.Collections.Generic;
using System.Text;

namespace Soomla
{
	/// <summary>
	/// Prints its fields, in the order added, as flat JSON; unlike the library's class, it holds
	/// only string values.
	/// </summary>
	public class JSONObject
	{
		readonly List<KeyValuePair<string, string>> mFields = new List<KeyValuePair<string, string>>();

		public void AddField(string name, string value)
		{
			mFields.Add(new KeyValuePair<string, string>(name, value));
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("{");
			for (int i = 0; i < mFields.Count; ++i)
			{
				if (i > 0) sb.Append(',');
				sb.Append(Quote(mFields[i].Key)).Append(':').Append(Quote(mFields[i].Value));
			}
			return sb.Append('}').ToString();
		}

		static string Quote(string s)
		{
			if (s == null) return "null";
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			return sb.Append('"').ToString();
		}
	}
}
