// Stand-in for the Unity engine: AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy and AndroidJavaRunnable.
// No Java runs here: each Call / CallStatic is recorded in UnityStandIn.JavaCalls and answered by
// UnityStandIn.JavaAnswer; the host calls a proxy back through AndroidJavaProxy.Invoke, as Java would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        internal static readonly Dictionary<(object, string), object> Fields = new Dictionary<(object, string), object>();

        private static readonly AndroidJavaObject CurrentActivity = new AndroidJavaObject("android.app.Activity");

        /// <summary>
        /// The Java class of this object.
        /// </summary>
        public readonly string ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            var result = Answer<T>(methodName, args);
            // The runnable runs at once on the calling thread, while Android runs it on its UI
            // thread.
            if (this == CurrentActivity && methodName == "runOnUiThread")
            {
                ((AndroidJavaRunnable) args[0]).Invoke();
            }

            return result;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Answer<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, args);
        }

        public T Get<T>(string fieldName)
        {
            return Field<T>(this, fieldName);
        }

        public void Set<T>(string fieldName, T val)
        {
            Fields[(this, fieldName)] = val;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                return (T) (object) CurrentActivity;
            }

            return Field<T>(ClassName, fieldName);
        }

        public void SetStatic<T>(string fieldName, T val)
        {
            Fields[(ClassName, fieldName)] = val;
        }

        /// <summary>
        /// Does nothing in this stub, while Unity releases the Java reference here.
        /// </summary>
        public void Dispose()
        {
        }

        private static T Field<T>(object owner, string fieldName)
        {
            return Fields.TryGetValue((owner, fieldName), out var value) ? Convert<T>(value) : default(T);
        }

        private T Answer<T>(string methodName, object[] args)
        {
            var call = new AndroidJavaCall { Target = this, Method = methodName, Args = args };
            lock (UnityStandIn.JavaCalls)
            {
                UnityStandIn.JavaCalls.Add(call);
            }

            var answer = UnityStandIn.JavaAnswer?.Invoke(call);
            if (answer != null)
            {
                return Convert<T>(answer);
            }

            // With no answer from the host, an object result is a new AndroidJavaObject named
            // after the method, not null as in Unity.
            return typeof(T) == typeof(AndroidJavaObject) ? (T) (object) new AndroidJavaObject(methodName) : default(T);
        }

        private static T Convert<T>(object value)
        {
            if (value == null || value is T)
            {
                return value == null ? default(T) : (T) value;
            }

            return (T) System.Convert.ChangeType(value, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public class AndroidJavaProxy
    {
        /// <summary>
        /// The interface name is ignored here, while Unity keeps it in the proxy's javaInterface
        /// field.
        /// </summary>
        public AndroidJavaProxy(string javaInterface)
        {
        }

        /// <summary>
        /// Java calling the interface: the proxy's public method of that name and number of arguments.
        /// </summary>
        public virtual object Invoke(string methodName, params object[] args)
        {
            args = args ?? new object[] { null };
            var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
