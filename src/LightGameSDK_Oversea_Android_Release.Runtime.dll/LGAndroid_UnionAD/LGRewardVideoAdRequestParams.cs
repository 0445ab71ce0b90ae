using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public class LGRewardVideoAdRequestParams : LGBaseAdRequestParams
    {
        public LGRewardVideoAdRequestParams()
        {
            expectedImageSize = new ExpectedImageSize(1080, 1920);
        }

        /// <summary>
        /// 如果在服务端后台开启千人千面, 该参数必须传. 不开启千人千面, 开发者可以不传
        /// </summary>
        public string userID;

        /// <summary>
        /// 激励视频发奖名称, 可对应任务奖品
        /// </summary>
        public string rewardName;

        /// <summary>
        /// 激励视频发奖数量, 可对应任务奖品
        /// </summary>
        public int rewardAmount;

        /// <summary>
        /// 自定义参数服务器回传时携带, key值
        /// </summary>
        public string mediaExtraKey;

        /// <summary>
        /// 自定义参数服务器回传时携带, value值
        /// </summary>
        public string mediaExtra;
    }
}
