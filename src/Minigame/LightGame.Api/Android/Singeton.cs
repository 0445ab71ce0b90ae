/*
 * Lazily creates one shared instance of T the first time Instance is read.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// 单例基类: 首次访问 Instance 时创建唯一的 T
    /// </summary>
    public abstract class Singeton<T> where T : class, new()
    {
        private static readonly object Lock = new object();

        private static T _instance;

        public static T Instance
        {
            get
            {
                lock (Lock)
                {
                    // Every read takes the lock, so concurrent first reads create only one T.
                    return _instance ?? (_instance = new T());
                }
            }
        }
    }
}
