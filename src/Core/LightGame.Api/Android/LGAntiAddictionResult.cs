/*
 * Only AutoPopup is usable; referencing CanPlayTime is a compile error.
 */
namespace FenvaDex.Union
{
    public class LGAntiAddictionResult
    {
        [System.Obsolete("根据目前防沉迷政策,CanPlayTime 永远为0,后期移除掉", true)]
        public int CanPlayTime;

        public bool AutoPopup;
    }
}
