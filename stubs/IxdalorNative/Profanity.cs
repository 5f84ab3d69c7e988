// Stand-in for the platform SDK's native side: the profanity check.
using System.Collections.Generic;

namespace IxdalorNative
{
    public partial class Native
    {
        /// <summary>
        /// The words the service counts as profanity.
        /// </summary>
        public List<string> ProfaneWords = new List<string>();

        public void CheckProfanity(string text, ProfanityCallBackLib.OnComplete onComplete)
        {
            string lower = text.ToLowerInvariant();
            onComplete.GetonSuccess(ProfaneWords.Exists(w => lower.Contains(w.ToLowerInvariant())) ? "true" : "false");
        }
    }
}
