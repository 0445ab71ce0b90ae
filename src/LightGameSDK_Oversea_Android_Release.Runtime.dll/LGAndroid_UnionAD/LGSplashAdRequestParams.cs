/*
 * Splash request settings with defaults of a 3000 ms cold-start timeout, preload off and a
 * full-screen button type, plus a default ad id whose getter reads the Android field.
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGSplashAdRequestParams : LGBaseAdRequestParams
    {
        /// <summary>
        /// 冷启动开屏广告的超时时间限制(毫秒)
        /// </summary>
        public int timeOut = 3000;

        /// <summary>
        /// 是否启用预加载,仅冷启开屏广告支持预加载
        /// </summary>
        public bool preLoad = false;

        /// <summary>
        /// 配置按钮类型，支持ALTERNATIVE以及FULL_SCREEN
        /// </summary>
        public LightGameSDK.Ad.SPLASH_BUTTON_TYPE splashButtonType = LightGameSDK.Ad.SPLASH_BUTTON_TYPE.FULL_SCREEN;

        /// <summary>
        /// 不能调用该方法,设置该参数无效
        /// </summary>
        public string defaultCodeId => androidDefaultAdId;

        /// <summary>
        /// The value defaultCodeId returns; iosDefaultAdId is not read by it.
        /// </summary>
        public string androidDefaultAdId;
        
        public string iosDefaultAdId;
    }
}
