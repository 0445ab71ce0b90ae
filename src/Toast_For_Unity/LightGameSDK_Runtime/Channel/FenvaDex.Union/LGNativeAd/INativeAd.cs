/*
 * The contract for one loaded feed ad. It exposes read-only eCPM, slot and network strings. Render
 * is called and reports OnRenderSuccess or OnRenderFail, ShowNativeAd places the ad at x and y,
 * and Remove takes it away. Video playback states are reported as events.
 */
using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 信息流广告
    /// </summary>
    public interface INativeAd
    {
        string PreEcpm { get; }

        string SlotId { get; }

        string AdnName { get; }

        void Render();

        void ShowNativeAd(float x, float y);

        void Remove();

        #region 事件
        event EventHandler OnShow;

        event EventHandler OnClick;

        event EventHandler OnClose;

        event EventHandler<LGAdError> OnRenderFail;

        event EventHandler<LGNativeAdRenderSuccessArgs> OnRenderSuccess;

        event EventHandler OnVideoStart;

        event EventHandler OnVideoPause;

        event EventHandler OnVideoResume;

        event EventHandler OnVideoCompleted;

        event EventHandler<LGAdError> OnVideoError;
        #endregion
    }
}
