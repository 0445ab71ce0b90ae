/*
 * Moves work from native callback threads onto Unity's main thread. Any thread enqueues actions
 * with PostTask into one static queue. The single dispatcher component drains that queue in Update
 * each frame, in the order the actions were posted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 把任意线程(如 Java 回调线程)投递的任务放到 Unity 主线程, 在 Update 中按顺序执行
    /// </summary>
    public class UnityDispatcher : MonoBehaviour
    {
        public enum TaskTag
        {
            Other
        }

        /// <summary>
        /// Shared by all threads, and also used as the lock that guards creating the instance.
        /// </summary>
        private static readonly Queue<Action> Tasks = new Queue<Action>();

        private static UnityDispatcher _instance;

        /// <summary>
        /// 创建派发用的 GameObject (若尚无); Unity 只允许在主线程创建, 故须在原生 SDK 回调前于主线程调用
        /// </summary>
        public static void Init()
        {
            lock (Tasks)
            {
                if (_instance == null)
                {
                    var dispatcherObject = new GameObject("LGUnityDispatcher");
                    DontDestroyOnLoad(dispatcherObject);
                    _instance = dispatcherObject.AddComponent<UnityDispatcher>();
                }
            }
        }

        public static void PostTask(Action task, TaskTag tag)
        {
            Init();
            lock (Tasks)
            {
                Tasks.Enqueue(task);
            }
        }

        private void Update()
        {
            while (true)
            {
                Action task;
                lock (Tasks)
                {
                    if (Tasks.Count == 0)
                    {
                        return;
                    }

                    task = Tasks.Dequeue();
                }

                // Runs outside the lock so a task may post further tasks; those run in the same
                // Update pass.
                task();
            }
        }
    }
}
