/*
 * Request settings inherited by every ad request type: platform ad ids, a download-popup flag, an
 * expected image size, and a video orientation that defaults to horizontal (2).
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGBaseAdRequestParams
    {
        /**
    * 视频播放竖屏
    */
        public const int ORIENTATION_VERTICAL = 1;
       /**
     * 视频播放横屏
     */
        public const int ORIENTATION_HORIZONTAL = 2;
        public class ExpectedImageSize
        {
            public int Width { get; set; }
            public int Height { get; set; }

            public ExpectedImageSize(int width, int height)
            {
                Width = width;
                Height = height;
            }
        }

        /// <summary>
        /// Protected, so only subclasses can be instantiated.
        /// </summary>
        protected LGBaseAdRequestParams()
        {
        }

        /// <summary>
        /// Always reads android_AdId; ios_AdId is never consulted here.
        /// </summary>
        public string codeId => android_AdId;

        public bool isPopDownLoadWindow;

        public string android_AdId;
        
        public string ios_AdId;

        public ExpectedImageSize expectedImageSize;

        /// <summary>
        /// 视频播放方向
        /// </summary>
        public int videoPlayOrientation = ORIENTATION_HORIZONTAL;
    }
}
