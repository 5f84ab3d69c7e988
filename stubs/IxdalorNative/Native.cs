// Stand-in for the platform SDK's native side (sign-in, billing and social service): it keeps the
// service's data in memory and answers the callback libraries of 001 with the strings the native
// side sends them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using LitJson;

namespace IxdalorNative
{
    public partial class Native
    {
        /// <summary>
        /// The native side the running program talks to.
        /// </summary>
        public static Native Inst = new Native();

        private int nextId = 10000001;
        // user id -> nickname
        private Dictionary<string, string> users = new Dictionary<string, string>();

        /// <summary>
        /// The signed-in user of this device, and the access token the sign-in gave; null when
        /// signed out.
        /// </summary>
        public string CurrentUserId { get; private set; }
        public string AccessToken { get; private set; }

        /// <summary>
        /// Registers a user of the service; returns the user id it gets.
        /// </summary>
        public string AddUser(string nickname)
        {
            string id = NewId();
            users[id] = nickname;
            return id;
        }

        private string NewId()
        {
            return (nextId++).ToString(CultureInfo.InvariantCulture);
        }

        // The native side hands text to the C# side as UTF-8, one byte a character.
        private static string Utf8(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                sb.Append((char)b);
            }
            return sb.ToString();
        }

        private static string Error(int code, string description)
        {
            JsonData error = new JsonData();
            error["code"] = code;
            error["description"] = description;
            return error.ToJson();
        }

        private static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        // A page of a list, as the list callbacks read it: entry, startIndex, itemsPerPage, totalResults.
        // option.start counts from 1.
        private static string Page<T>(List<T> all, IxdalorOption option)
        {
            int start = Math.Max(option.start, 1);
            int from = Math.Min(start - 1, all.Count);
            List<T> entry = all.GetRange(from, Math.Min(option.count, all.Count - from));
            JsonData page = JsonMapper.ToObject("{\"entry\":" + JsonMapper.ToJson(entry) + "}");
            page["startIndex"] = start;
            page["itemsPerPage"] = entry.Count;
            page["totalResults"] = all.Count;
            return page.ToJson();
        }

        private IxdalorUser User(string id)
        {
            return new IxdalorUser() { id = id, nickname = users[id] };
        }
    }
}
