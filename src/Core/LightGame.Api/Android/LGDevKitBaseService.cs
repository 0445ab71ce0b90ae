/*
 * Shared device-kit service that builds the Android backend in its constructor. It forwards
 * sensitive-word checks, protocol pages and the age-limit tip to that backend. Each method checks
 * the backend for null and throws NotImplementedException in that case rather than returning a
 * default. So FetchAgeLimitTips either returns the backend's text or throws.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union

{
    //Android自研能力: 敏感词检查
    public class LGDevKitBaseService : Singeton<LGDevKitBaseService>
    {
        /// <summary>
        /// Assigned only in the constructor; every public method branches on whether it is null.
        /// </summary>
        LGAbsDevKitBase lgAbsDevKitBase;

        public LGDevKitBaseService()
        {
            lgAbsDevKitBase = new LGAndroidDevKitBase();
        }

        /// <summary>
        /// 检测文本是否安全
        /// </summary>
        /// <param name="sensitiveWords">文本</param>
        /// <param name="verifyResult"></param>
        public void VerifySensitiveWords(string sensitiveWords, Action<SensitiveWordsEnum> verifyResult)
        {
            if (lgAbsDevKitBase != null)
            {
                // verifyResult is passed through unchanged, and the backend decides when it is
                // called.
                lgAbsDevKitBase.VerifySensitiveWords(sensitiveWords, verifyResult);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 打开用户协议
        /// </summary>
        public void OpenUserProtocol()
        {
            if (lgAbsDevKitBase != null)
            {
                lgAbsDevKitBase.OpenUserProtocol();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 打开隐私协议
        /// </summary>
        public void OpenPrivacyProtocol()
        {
            if (lgAbsDevKitBase != null)
            {
                lgAbsDevKitBase.OpenPrivacyProtocol();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 打开身份证协议
        /// </summary>
        public void OpenIdentifyProtocol()
        {
            if (lgAbsDevKitBase != null)
            {
                lgAbsDevKitBase.OpenIdentifyProtocol();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 获取 AgeLimitTips
        /// </summary>
        /// <returns></returns>
        public string FetchAgeLimitTips()
        {
            if (lgAbsDevKitBase != null)
            {
                // Returns whatever text the backend produces, without caching, so each call
                // reaches the backend again.
                return lgAbsDevKitBase.FetchAgeLimitTips();
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }
}
