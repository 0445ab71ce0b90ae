/*
 * iOS push kinds: remote is 1, local is 2 and silent is 3.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// iOS推送类型
    /// </summary>
    public enum iOSPushType
    {
        LGPushModelTypeRemote = 1,
        LGPushModelTypeLocal = 2,
        LGPushModelTypeSilent = 3
    }
}
