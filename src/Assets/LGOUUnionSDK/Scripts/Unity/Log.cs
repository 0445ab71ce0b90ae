/*
 * Forwards SDK debug messages to Unity's console log.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// SDK 调试日志
    /// </summary>
    public static class Log
    {
        public static void D(string message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
