/*
 * Shared cross-diversion service. The constructor assigns the Android backend's two result
 * callbacks to lambdas that read OnResultReward and ResultReward when a result arrives. Those
 * properties can therefore be set or replaced at any time after construction. The two methods
 * forward registration and reporting to the backend.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS0067
namespace FenvaDex.Union
{
    //Android自研能力: 导流
    public class LGDiversionService : Singeton<LGDiversionService>
    {
        private readonly IDiversion _diversion;

        public Action<Dictionary<string, int>> OnResultReward { get; set; }
        public Action<bool> ResultReward { get; set; }


        public LGDiversionService()
        {
            _diversion = new LGAndroidDiversion();

            _diversion.OnResultReward = rewardMap => { OnResultReward?.Invoke(rewardMap); };

            _diversion.ResultReward = b => { ResultReward?.Invoke(b); };
        }

        /// <summary>
        /// 设置互导图标的回调
        /// </summary>
        public void setCrossDiversionDIYRewardCallback()
        {
            _diversion.setCrossDiversionDIYRewardCallback();
        }

        /// <summary>
        /// 结束执行中的广告无论成功还是失败。关闭导量视频奖励事件
        /// </summary>
        public void reportCrossDiversionDIYRewardCallback(string callbackName)
        {
            _diversion.reportCrossDiversionDIYRewardCallback(callbackName);
        }
    }
}
