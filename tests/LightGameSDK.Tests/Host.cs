using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LightGameSDK.Tests
{
    /// <summary>
    /// The host's part in a test: it resets the Java side, reads the Java calls the SDK made and answers them.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        /// <summary>
        /// Messages of exceptions logged through Unity during this test; other log types are
        /// ignored.
        /// </summary>
        protected readonly List<string> Exceptions = new List<string>();

        /// <summary>
        /// What reached the game, in order, as recorded by On(...).
        /// </summary>
        protected readonly List<string> Events = new List<string>();

        protected HostTest()
        {
            UnityStandIn.Reset();
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            // Unhooking keeps this list from collecting exceptions from later tests.
            Application.logMessageReceived -= OnLog;
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception)
            {
                Exceptions.Add(condition);
            }
        }

        protected static AndroidJavaCall Call(string method)
        {
            // The most recent call of that method; throws if none was made.
            return UnityStandIn.JavaCalls.Last(c => c.Method == method);
        }

        protected static AndroidJavaProxy Proxy(string method)
        {
            // The last proxy argument of that call, so the most recently registered callback is
            // the one answered.
            return Call(method).Args.OfType<AndroidJavaProxy>().Last();
        }

        /// <summary>
        /// Java calls the proxy that the last call of that method handed over, then a frame runs.
        /// </summary>
        protected static void Answer(string method, string callback, params object[] args)
        {
            Proxy(method).Invoke(callback, args);
            // The frame runs work the callback posts before the test asserts.
            UnityStandIn.RunFrame();
        }

        protected static AndroidJavaObject JavaObject(params (string Field, object Value)[] fields)
        {
            // A plain object whose fields stand in for the data Java hands back.
            var javaObject = new AndroidJavaObject("java.lang.Object");
            foreach (var field in fields)
            {
                javaObject.Set(field.Field, field.Value);
            }

            return javaObject;
        }

        protected void On(UnityEvent unityEvent, string name)
        {
            unityEvent.AddListener(() => Events.Add(name));
        }

        protected void On<T0>(UnityEvent<T0> unityEvent, string name)
        {
            unityEvent.AddListener(a => Events.Add($"{name} {a}"));
        }

        protected void On<T0, T1>(UnityEvent<T0, T1> unityEvent, string name)
        {
            unityEvent.AddListener((a, b) => Events.Add($"{name} {a} {b}"));
        }

        protected static T Add<T>() where T : Component
        {
            // A fresh GameObject on each call, named after the component type.
            return new GameObject(typeof(T).Name).AddComponent<T>();
        }
    }
}
