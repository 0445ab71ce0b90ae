namespace FenvaDex.Union
{
    public class LGNativeAdRenderSuccessArgs
    {
        /// <summary>
        /// 渲染广告的宽度
        /// </summary>
        public float Width;
        /// <summary>
        /// 渲染广告的高度
        /// </summary>
        public float Height;
    }
}
