namespace FenvaDex.Union {
    
    /// <summary>
    /// 防沉迷提示类型.
    /// </summary>
    public enum LGAntiAddictionLimitType {
        None = 0,
        /// <summary>
        ///  未成年人弹框提示，用户上线游戏时长.
        /// </summary>
        TeenagerOnlineTimeLimit = 1,
        /// <summary>
        ///  未成年人弹框提示，用户在可游戏时长内.
        /// </summary>
        TeenagerInLimitDuration = 2,
        /// <summary>
        ///  游客重玩次数限制.
        /// </summary>
        GuestRecreate = 3,
        /// <summary>
        ///  游客体验时间限制.
        /// </summary>
        GuestExperienceTimeLimit = 4,
        /// <summary>
        /// 防沉迷预提醒提示框.
        /// </summary>
        PreReminder = 5
    }
    
}
