// Stand-in for the Unity engine: the object model (Object, GameObject, Component, MonoBehaviour,
// ScriptableObject) with Unity's Awake / OnDestroy calls; Update is run by UnityStandIn.RunFrame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Components are removed and get OnDestroy at once, while Unity defers destruction to
            // the end of the frame.
            if (obj is GameObject gameObject)
            {
                foreach (var component in gameObject.Components.ToArray())
                {
                    Destroy(component);
                }
            }
            else if (obj is Component component && component.gameObject.Components.Remove(component))
            {
                UnityStandIn.Behaviours.Remove(component as MonoBehaviour);
                UnityStandIn.SendMessage(component, "OnDestroy");
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T) Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            component.name = name;
            Components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                UnityStandIn.Behaviours.Add(behaviour);
            }

            UnityStandIn.SendMessage(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class ScriptableObject : Object
    {
    }
}
