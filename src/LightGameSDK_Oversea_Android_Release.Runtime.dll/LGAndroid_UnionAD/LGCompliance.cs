/*
 * Connects punishment queries and reports to the Java GP service. Init registers one shared
 * PunishmentCallback; RequestGPPunishmentWithRoleId passes no callback of its own, so request
 * results reach C# only through that registered proxy. ReportGPPunishmentResult creates a new
 * ReportPunishmentCallback for each report. Every proxy method posts its work to UnityDispatcher
 * and invokes delegates referenced without an instance, so those delegates are static and shared
 * by all instances.
 */
using System.Collections.Generic;
using FenvaDex.Union;

namespace FenvaDex.Union
{
    public class LGAndroidCompliance : LGAbsCompliance
    {
        private class PunishmentCallback : UnityEngine.AndroidJavaProxy
        {
            public PunishmentCallback() : base("com.ss.union.game.sdk.core.base.punish.callback.LGCheckPunishCallback")
            {
            }

            /// <summary>
            /// The Java list is read inside the posted task, not when Java calls in. Each element's
            /// fields are copied by their Java field names, and an empty list yields an empty array
            /// rather than null.
            /// </summary>
            public void onSuccess(UnityEngine.AndroidJavaObject punishInfoListAndroidJavaObject)
            {
                UnityDispatcher.PostTask(() =>
                {
                    var punishInfoList = punishInfoListAndroidJavaObject.Get<UnityEngine.AndroidJavaObject>("infoList");
                    int size = punishInfoList.Call<int>("size");
                    var result = new LGGPPunishmentList();
                    var list = new List<LGGPPunishmentInfo>();
                    for (var i = 0; i < size; i++)
                    {
                        var punishInfo = punishInfoList.Call<UnityEngine.AndroidJavaObject>("get", i);
                        var info = new LGGPPunishmentInfo()
                        {
                            punishId = punishInfo.Get<int>("punish_info_id"),
                            punishName = punishInfo.Get<string>("punish_info_name"),
                            recordId = punishInfo.Get<int>("punish_record_id"),
                            extraInfo = punishInfo.Get<string>("string_extra"),
                            reason = punishInfo.Get<string>("punish_reason"),
                            startTimestamp = punishInfo.Get<long>("started_at"),
                            endTimestamp = punishInfo.Get<long>("ended_at"),
                            tips = punishInfo.Get<string>("dialog_tips")
                        };
                        list.Add(info);
                    }

                    result.punishmentList = list.ToArray();
                    GPPunishmentRequestCallBack?.Invoke(result);
                }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// Java's error code and message are forwarded unchanged to the failure delegate.
            /// </summary>
            public void onFail(int errorCode, string errorMsg)
            {
                UnityDispatcher.PostTask(() =>
                {
                    GPPunishmentRequestFailureCallBack?.Invoke(errorCode, errorMsg);
                }, UnityDispatcher.TaskTag.Other);
            }
        }

        private class ReportPunishmentCallback : UnityEngine.AndroidJavaProxy
        {
            public ReportPunishmentCallback() : base("com.ss.union.game.sdk.core.base.punish.callback.LGReportPunishCallback")
            {
            }

            public void onSuccess()
            {
                UnityDispatcher.PostTask(() =>
                {
                    ReportGPPunishmentResultSuccessCallBack?.Invoke();
                }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int errorCode, string errorMsg)
            {
                UnityDispatcher.PostTask(() =>
                {
                    ReportGPPunishmentResultFailureCallBack?.Invoke(errorCode, errorMsg);
                }, UnityDispatcher.TaskTag.Other);
            }
        }

        /// <summary>
        /// This proxy is the only callback this class gives the service for request results, so it
        /// must be registered before requests are made.
        /// </summary>
        public static void Init()
        {
            LGAndroidCoreObjectFactory.GetGPService().Call("setPunishmentCallback", new PunishmentCallback());
        }

        /// <summary>
        /// Because the delegate is static, clearing it on dispose also stops punishment results
        /// from reaching subscribers that were added through other instances.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            GPPunishmentRequestCallBack = null;
        }

        public override void RequestGPPunishmentWithRoleId(string roleId)
        {
            LGAndroidCoreObjectFactory.GetGPService().Call("requestPunishmentInfoWithRoleId", roleId);
        }

        public override void ReportGPPunishmentResult(int punishmentRecordId, LGGPPunishmentResultType resultType)
        {
            // The C# enum is passed to Java by its integer value, so its numeric values must match
            // what the Java getEnum accepts.
            var resultEnumObject = LGAndroidCoreObjectFactory.Object_PunishResultEnum.CallStatic<UnityEngine.AndroidJavaObject>("getEnum", (int)resultType);
            var callback = new ReportPunishmentCallback();
            LGAndroidCoreObjectFactory.GetGPService().Call("reportPunishmentEvent", punishmentRecordId, resultEnumObject, callback);
        }
    }
}
