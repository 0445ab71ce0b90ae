/*
 * Single-method callback contract that reports a reward result as one success flag.
 */
namespace Plugins.QuameRel.com.melravan.lightGameSDK.all.LightGameSDK.Service.Scripts.Unify.diversion
{
    public interface LGCrossDiversionRewardResultCallback
    {
        void result(bool isSuccess);
    }
}
