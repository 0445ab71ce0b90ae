/*
 * Declares the device-kit contract: an asynchronous sensitive-word check, opening three protocol
 * pages, and returning the age-limit tip text.
 */
using System;

namespace FenvaDex.Union
{
    public abstract class LGAbsDevKitBase
    {
        public abstract void VerifySensitiveWords(string sensitiveWords, Action<SensitiveWordsEnum> verifyResult);
        public abstract void OpenUserProtocol();
        public abstract void OpenPrivacyProtocol();
        public abstract void OpenIdentifyProtocol();
        public abstract string FetchAgeLimitTips();
    }
}
