using System;

namespace FenvaDex.Union.AgeLevel
{
    public interface IAgeLevel
    {
        /// <summary>
        /// 年龄分级提示
        /// </summary>
        void OpenAgeTip();
    
        /// <summary>
        /// 关闭年龄分级提示
        /// </summary>
        void CloseAgeLevelHint();
        
        
        #region Event
        /// <summary>
        /// 曝光
        /// </summary>
        event Action OnShow;
        /// <summary>
        /// 关闭
        /// </summary>
        event Action OnClose;
        #endregion
    }
}
