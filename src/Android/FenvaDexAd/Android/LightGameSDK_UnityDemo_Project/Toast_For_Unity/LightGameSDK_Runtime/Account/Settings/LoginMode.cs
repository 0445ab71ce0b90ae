/*
 * Two login modes: NO_WINDOW_LOGIN is 1 and WINDOW_LOGIN follows as 2.
 */
namespace LightGameSDK.Account.Settings
{
	public enum LoginMode
	{
		NO_WINDOW_LOGIN = 1,
		WINDOW_LOGIN
	}
}
