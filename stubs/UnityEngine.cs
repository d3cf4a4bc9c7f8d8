// Plain stand-in for the Unity engine: game objects, components and their messages, and asset bundles.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        /// <summary>
        /// Sends the object its OnDestroy message, as Unity does when it destroys a component.
        /// </summary>
        public static void Destroy(Object obj) => SendMessage(obj, "OnDestroy");

        /// <summary>
        /// A message is the method of that name, private or public, found by reflection.
        /// </summary>
        internal static void SendMessage(Object target, string message) =>
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new() { gameObject = this };
            _components.Add(component);
            SendMessage(component, "Awake");
            return component;
        }

        public T? GetComponent<T>() where T : Component => _components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; } = null!;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// The placeholder bundle is a text file naming one prefab a line; its art is missing, so each
    /// prefab loads as a blank game object of that name.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly HashSet<string> _prefabNames;

        private AssetBundle(HashSet<string> prefabNames)
        {
            _prefabNames = prefabNames;
        }

        public static AssetBundle LoadFromStream(Stream stream)
        {
            using StreamReader reader = new(stream);
            return new(reader.ReadToEnd().Split('\n').Select(line => line.TrimEnd('\r')).ToHashSet());
        }

        public T? LoadAsset<T>(string name) where T : Object =>
            _prefabNames.Contains(name) ? new GameObject(name) as T : null;
    }
}
