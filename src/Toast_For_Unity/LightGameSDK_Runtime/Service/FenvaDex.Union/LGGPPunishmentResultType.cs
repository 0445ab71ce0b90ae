/*
 * Punishment result codes: 0 for success, 1002 for timeout and 1004 for failure.
 */
namespace FenvaDex.Union
{
    public enum LGGPPunishmentResultType
    {
        LGGPPunishmentResultSuccess = 0,
        LGGPPunishmentResultTimeout = 1002,
        LGGPPunishmentResultFailure = 1004,
    }
}
