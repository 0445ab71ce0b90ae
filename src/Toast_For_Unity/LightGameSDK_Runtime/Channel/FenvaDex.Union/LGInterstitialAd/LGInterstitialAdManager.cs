using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 插全屏广告
    /// </summary>
    public interface LGInterstitialAdManager
    {
        /// <summary>
        /// 显示插全屏广告
        /// </summary>
        /// <param name="adShowParams"></param>
        void ShowInterstitialFullAd(LGInterstitialAdParams adParams, LGShowAdParams adShowParams);
        
        void ShowInterstitialFullAd(LGInterstitialAdParams adParams);

        #region 事件
        /// <summary>
        /// 广告曝光完成 (在 TikTok 渠道）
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
        ///  广告关闭回调
        /// </summary>
        event Action OnClosed;
        
        /// <summary>
        /// 广告播放完成 (不区分激励视频插全屏)
        /// </summary>
        event Action OnVideoComplete;
        
        /// <summary>
        /// 跳过视频 (不区分激励视频插全屏)
        /// </summary>
        event Action OnSkippedVideo;
        
        /// <summary>
        /// 播放出错 (不区分激励视频插全屏)
        /// </summary>
        event Action<LGAdError> OnRenderError;
        
        /// <summary>
        /// 播放结束后激励验证回调 (只支持激励视频 不区分Android/iOS)
        /// (兼容GroMore SDK the callback of reward verify when playback
        /// ends of the rewarded video ad)
        /// </summary>
        event Action<bool, float, string> OnRewardAdVerify;
        #endregion
    }
}
