/*
 * Banner request settings: the base ad settings plus a close-button flag and integer x and y
 * values.
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGBannerAdRequestParams: LGBaseAdRequestParams
    {
        /// <summary>
        /// 广告是否展示关闭按钮
        /// </summary>
        public bool allowShowCloseBtn;

        public int x;

        public int y;
    }
}
