/*
 * Exposes the age-appropriate tip as one shared service. The constructor builds the Android
 * implementation and re-raises its OnShow and OnClose through this object's own events. The two
 * public methods forward to that implementation.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union.AgeLevel
{
    public class LGAgeLevelService : Singeton<LGAgeLevelService>, IAgeLevel
    {
        private readonly IAgeLevel _ageLevel;

        public LGAgeLevelService()
        {
            _ageLevel = new LGAndroidAgeLevel();

            _ageLevel.OnClose += () => { OnClose?.Invoke(); };

            _ageLevel.OnShow += () => { OnShow?.Invoke(); };
        }

        public event Action OnShow;
        public event Action OnClose;

        /// <summary>
        /// 打开年龄适配提示工具---宿主必须在配置界面初始化时配置参数
        /// </summary>
        public void OpenAgeTip()
        {
            _ageLevel?.OpenAgeTip();
        }

        /// <summary>
        /// 关闭年龄适配提示工具
        /// </summary>
        public void CloseAgeLevelHint()
        {
            _ageLevel?.CloseAgeLevelHint();
        }
    }
}
