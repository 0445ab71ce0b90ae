/*
 * Editor placeholder for diversion: both reward callbacks are only stored and neither method does
 * anything, so no reward result is ever raised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FenvaDex.Union
{
    public class LGEditorDiversion: IDiversion
    {
        public Action<Dictionary<string, int>> OnResultReward { get; set; }
        public Action<bool> ResultReward { get; set; }
        public void setCrossDiversionDIYRewardCallback()
        {
        }

        public void reportCrossDiversionDIYRewardCallback(string callbackName)
        {
        }
    }
}
