/*
 * Orientation codes. LightGameSplashAd casts them to int and sends 1 or 2.
 */
namespace LightGameSDK.Ad
{
    public enum ORIENTATION
    {
        VERTICAL = 1, 
        HORIZONTAL = 2
    }
}
