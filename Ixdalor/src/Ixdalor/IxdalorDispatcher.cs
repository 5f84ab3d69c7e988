using System;
using System.Text;
using LitJson;

namespace Ixdalor
{
    /// <summary>
    /// Shared handling of what the native side sends to the callback libraries.
    /// </summary>
    public static class IxdalorDispatcher
    {
        /// <summary>
        /// The native layer hands over UTF-8 text one byte a character; this decodes those bytes.
        /// Text holding a character above 0xFF is no byte string and is returned as it is.
        /// </summary>
        public static string UTF8ToUnicode(string utf8string)
        {
            if (string.IsNullOrEmpty(utf8string))
            {
                return utf8string;
            }
            byte[] bytes = new byte[utf8string.Length];
            for (int i = 0; i < utf8string.Length; i++)
            {
                if (utf8string[i] > 0xFF)
                {
                    return utf8string;
                }
                bytes[i] = (byte)utf8string[i];
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The native error is JSON with code and description; text that does not parse as one is
        /// passed on as an internal error (code 500) holding the text.
        /// </summary>
        public static void HandleOnError(string strError, Action<IxdalorError> callback)
        {
            IxdalorError error;
            // An empty or non-object text gives no error object and counts as unparsed.
            try
            {
                error = JsonMapper.ToObject<IxdalorError>(strError);
            }
            catch (Exception)
            {
                error = null;
            }
            if (error == null)
            {
                error = IxdalorError.CreateInternalError(strError);
            }
            callback(error);
        }
    }
}
