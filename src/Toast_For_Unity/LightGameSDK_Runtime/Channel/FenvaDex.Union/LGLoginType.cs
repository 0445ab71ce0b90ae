namespace FenvaDex.Union
{
    /// <summary>
    /// 登录类型枚举
    /// </summary>
    public enum LGLoginType
    {
        LOGIN_TYPE_VISITOR = 1, // 未登录状态
        LOGIN_TYPE_DY = 3, // 抖音登录
        LOGIN_TYPE_PHONE = 4, //普通手机号/没有抖音账号的手机号
        LOGIN_TYPE_APPLE = 5, // Apple ID登录
    }
}
