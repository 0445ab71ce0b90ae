using System;

namespace FenvaDex.Union
{
    public class LGRealNameRewardInfo : EventArgs
    {
        /// <summary>
        /// 视频奖励是否开启  true/false
        /// </summary>
        public bool AwardEnable;

        /// <summary>
        /// 奖励的名称
        /// </summary>
        public string AwardName;

        /// <summary>
        /// 奖励弹窗的图标
        /// </summary>
        public string AwardIcon;

        /// <summary>
        /// 奖励弹窗的banner头图
        /// </summary>
        public string AwardBanner;

        /// <summary>
        /// 奖励弹窗banner中的奖励名称
        /// </summary>
        public string AwardNameForBanner;

        /// <summary>
        /// 奖励的自定义信息
        /// </summary>
        public string AwardCustomInfo;

        public override string ToString()
        {
            return
                $"LGRealNameRewardInfo{{awardEnable={AwardEnable}, awardName='{AwardName}', awardIcon='{AwardIcon}', awardBanner='{AwardBanner}', awardNameForBanner='{AwardNameForBanner}', awardCustomInfo='{AwardCustomInfo}'}}";
        }
    }
}
