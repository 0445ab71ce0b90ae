using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 激励广告
    /// </summary>
    public interface LGRewardVideoAdAdManager
    {
        /// <summary>
        /// 显示激励视频广告
        /// </summary>
        /// <param name="adParams"></param>
        /// <param name="adShowParams"></param>
        void ShowRewardVideoAd(LGRewardVideoAdRequestParams adParams, LGShowAdParams adShowParams);

        void ShowRewardVideoAd(LGRewardVideoAdRequestParams adParams);

        #region 事件
        /// <summary>
        /// 广告曝光完成 (在 TikTok 渠道)
        /// </summary>
        event Action OnShow;

        /// <summary>
        /// 广告曝光失败
        /// </summary>
        event Action<LGAdError> OnShowFail;
    
        /// <summary>
        /// 广告点击回调
        /// </summary>
        event Action OnClick;

        /// <summary>
        /// 广告关闭回调
        /// </summary>
        event Action OnClosed;
    
        /// <summary>
        /// 跳过视频 (不区分激励视频和插屏广告)
        /// (兼容GroMore SDK onVideoAdSkipped)
        /// </summary>
        event Action OnSkippedVideo;
    
        /// <summary>
        /// 播放结束后激励验证回调 (只支持激励视频 不区分Android/iOS)
        /// </summary>
        event Action<bool, float, string> OnRewardAdVerify;
        #endregion
    }
}
