/*
 * Editor version of device anti-addiction. Both methods do nothing, so a registered callback is
 * never invoked in the editor.
 */
using UnityEngine;

namespace FenvaDex.Union.AntiAddiction
{
    public class LGEditorDeviceAntiAddiction: IDeviceAntiAddiction
    {
        public void DealDeviceRealNameVerified()
        {
        }

        public void SetAntiAddictionStateResultCallBack(System.Action<LGAntiAddictionStateResult> callback)
        {
            
        }
    }
}
