/*
 * Interstitial request settings that default the expected image size to 1080 by 1920 and add a
 * user id.
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGInterstitialAdParams : LGBaseAdRequestParams
    {
        public LGInterstitialAdParams()
        {
            expectedImageSize = new ExpectedImageSize(1080, 1920);
        }
        /// <summary>
        /// 如果在服务端后台开启千人千面, 该参数必须传. 不开启千人千面, 开发者可以不传
        /// </summary>
        public string UserID;
    }
}
