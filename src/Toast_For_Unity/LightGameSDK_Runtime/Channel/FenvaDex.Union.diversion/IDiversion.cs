/*
 * Declares two settable result callbacks: one takes a reward dictionary of int values keyed by
 * string, the other a boolean. It also declares methods to set up the DIY reward callback and to
 * report it by name.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union.diversion;

namespace FenvaDex.Union
{
    public interface IDiversion
    {
        Action<Dictionary<string, int>> OnResultReward
        {
            get; set;
        }
        
        Action<bool> ResultReward
        {
            get; set;
        }

        void setCrossDiversionDIYRewardCallback();
    
        void reportCrossDiversionDIYRewardCallback(string callbackName);
    }
}
