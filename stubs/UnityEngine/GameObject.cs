// Stand-in for the Unity engine's GameObject: a named holder of components, which it wakes as the
// engine does, by calling their private Awake once the object is active.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();
        private bool _active = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// The component wakes at once on an active object, else when the object becomes active.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            _components.Add(component);
            if (_active) { Wake(component); }
            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            _active = value;
            if (!value) { return; }
            foreach (Component component in _components.ToList())
            {
                Wake(component);
            }
        }

        /// <summary>
        /// Awake runs once per component. Like the engine, an exception thrown in it is logged and
        /// the caller goes on.
        /// </summary>
        private static void Wake(Component component)
        {
            if (component._awake) { return; }
            component._awake = true;
            MethodInfo awake = component.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                awake?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
