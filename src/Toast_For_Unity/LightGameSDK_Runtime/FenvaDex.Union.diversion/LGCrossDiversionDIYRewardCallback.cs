/*
 * Callback contract that receives a reward as int values keyed by string.
 */
using System.Collections.Generic;

namespace FenvaDex.Union.diversion
{
    public interface LGCrossDiversionDIYRewardCallback
    {
        void result(Dictionary<string, int> reward);
    }
}
