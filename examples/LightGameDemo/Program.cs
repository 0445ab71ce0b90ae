using System;
using System.Linq;
using LightGameSDK.Core;
using UnityEngine;

namespace LightGameDemo
{
    /// <summary>
    /// The start: plays Unity's and the device's part for LightGameCore, as a scene on an Android device would.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            Screen.width = 1080;
            Screen.height = 1920;
            Screen.safeArea = new Rect(0, 80, 1080, 1760);
            Application.unityVersion = "2021.3.0f1";
            Application.identifier = "com.example.lightgamedemo";
            Application.productName = "LightGameDemo";

            var core = new GameObject("LightGame").AddComponent<LightGameCore>();
            var started = false;
            core.onInitSuccess.AddListener(args =>
            {
                started = true;
                Console.WriteLine($"onInitSuccess: DeviceID={args.DeviceID} InstallID={args.InstallID} " +
                                  $"SsID={args.SsID} UserUniqueID={args.UserUniqueID}");
            });
            core.onInitFail.AddListener((code, message) => Console.WriteLine($"onInitFail: {code} {message}"));

            // The native SDK answers the init call on its own thread.
            var init = UnityStandIn.JavaCalls.Single(c => c.Method == "init");
            var callback = init.Args.OfType<AndroidJavaProxy>().Single();
            callback.Invoke("onInitSuccess", "7304159264381", "7304159264999", "ss-41d7", "user-1001");

            UnityStandIn.RunFrame();
            return started ? 0 : 1;
        }
    }
}
