/*
 * Tells LightGameAccount's static login callbacks which success or failure event to raise.
 */
namespace FenvaDex.Union
{
    public enum LGLoginInvokeMode
    {
        NormalLogin = 1,
        AccountBind = 2,
        SwitchAccount = 3,
    }
}
