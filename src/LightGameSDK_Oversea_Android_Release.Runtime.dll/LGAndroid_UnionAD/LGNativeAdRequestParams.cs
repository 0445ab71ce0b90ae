/*
 * Native request settings with a default expected image size of 1080 by 1920, an ad count, a mute
 * flag, and an AdSize whose setter keeps expectedImageSize in step.
 */
using System;
using UnityEngine;
namespace FenvaDex.Union
{
    public class LGNativeAdRequestParams : LGBaseAdRequestParams
    {
        public LGNativeAdRequestParams()
        {
            expectedImageSize = new ExpectedImageSize(1080, 1920);
        }

        /// <summary>
        /// 本次请求广告数量
        /// </summary>
        public int AdCount;

        /// <summary>
        /// 推荐将期望图片的宽高都设置640以上<br />
        /// 单位pix<br />
        /// </summary>
        private Vector2Int _adSize;
        /// <summary>
        /// Until set, this reads (0, 0) while expectedImageSize still holds the constructor's 1080
        /// by 1920.
        /// </summary>
        public Vector2Int AdSize
        {
            get => _adSize;
            set
            {
                // Only exactly (0, 0) is rejected; any other value, such as (720, 1280), is stored
                // and also replaces expectedImageSize with 720 by 1280.
                if (value == Vector2Int.zero)
                {
                    throw new ArgumentException("请勿设置为 Vector2Int.zero");
                }
                _adSize = value;
                expectedImageSize = new ExpectedImageSize(_adSize.x, _adSize.y);
            }
        }

        /// <summary>
        /// 是否禁用音频
        /// </summary>
        public bool Muted;
    }
}
