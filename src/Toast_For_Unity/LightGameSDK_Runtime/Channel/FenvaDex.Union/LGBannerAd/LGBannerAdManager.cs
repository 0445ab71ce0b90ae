using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    /// <summary>
    ///  Banner 广告管理器
    /// </summary>
    public interface LGBannerAdManager
    {
        #region 功能
        /// <summary>
        /// 显示信息流横幅， x,y 为左上角坐标，单位 点
        /// </summary>
        /// <param name="iOSRitId">渠道后台申请的对应位置 Banner广告位id</param>
        /// <param name="androidRitId">渠道后台申请的对应位置 Banner广告位id</param>
        /// <param name="x">显示位置 x 轴（单位：pt）</param>
        /// <param name="y">显示位置 y 轴（单位：pt）</param>
        void ShowBanner(string iOSRitId,string androidRitId, int x, int y);

        /// <summary>
        /// 显示信息流横幅
        /// </summary>
        /// <param name="iOSRitId">渠道后台申请的对应位置 Banner广告位id</param>
        /// <param name="androidRitId">渠道后台申请的对应位置 Banner广告位id</param>
        /// <param name="position">顶部，底部</param>
        void ShowBanner(string iOSRitId,string androidRitId, LGBannerPosition position);
    
        /// <summary>
        /// 移除横幅广告
        /// </summary>
        /// <param name="iOSRitId"></param>
        /// <param name="androidRitId"></param>
        void RemoveBanner(string iOSRitId,string androidRitId);
        #endregion
        

        #region 事件
        /// <summary>
        /// 横幅广告曝光
        /// </summary>
        event Action OnShow;

        /// <summary>
        /// 横幅广告曝光失败
        /// </summary>
        event Action<LGAdError> OnShowFail;
    
        /// <summary>
        /// 横幅广告点击
        /// </summary>
        event Action OnClick;

        /// <summary>
        /// 横幅广告打开
        /// </summary>
        event Action OnAdOpened;
        
        /// <summary>
        /// 横幅广告关闭
        /// </summary>
        event Action<List<Dictionary<string,object>>> OnAdDidClosed;

        #endregion
    }

    /// <summary>
    /// 信息流横幅位置
    /// 如显示位置为底部 则需要注意避免页面上重要视图不可点击
    /// </summary>
    public enum LGBannerPosition
    {
        Top,
        Bottom
    }
}
