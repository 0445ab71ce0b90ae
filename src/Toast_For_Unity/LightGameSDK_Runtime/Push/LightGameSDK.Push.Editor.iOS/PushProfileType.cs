/*
 * Selects the iOS push environment, Development or Production, as enum values 0 and 1.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using Object = System.Object;

namespace LightGameSDK.Push.Editor.iOS
{
    public enum PushProfileType
    {
        Development, // 开发环境
        Production  //生产环境
    }
}
