/*
 * The tappable area of a splash ad: the whole screen (1) or only the bottom download bar (2).
 */
namespace LightGameSDK.Ad
{
    public enum SPLASH_BUTTON_TYPE
    {
        /**
        * 开屏广告点击范围：全屏可点击
        */
        FULL_SCREEN = 1, //全屏点击
        /**
        * 开屏广告点击范围：开屏底部下载区域可点击
        */
        DOWNLOAD_BAR = 2 //点击下载栏可点击
    }
}
