/*
 * Results of a sensitive-word check. The obsolete names share the values -1 and 3 with NET_ERROR
 * and SELF_SEESING, and any use of them fails to compile.
 */
using System;
namespace FenvaDex.Union
{
    /// <summary>
    /// 敏感词校验返回值
    /// </summary>
    public enum SensitiveWordsEnum
    {
        [Obsolete("将不会出现了", true)]
        NOT_INITED = -1,
        NET_ERROR = -1,
        PASS = 1,//审核通过
        REJIECT = 2,//审核失败
        [Obsolete("将不会出现了", true)]
        UNKNOW = 3,
        SELF_SEESING = 3,//有敏感词（游戏开发者自测可见）
    }
}
