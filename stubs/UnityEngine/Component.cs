// Stand-in for the Unity engine's Component and MonoBehaviour: a part held by a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal bool _awake;

        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// As in the engine, a component goes by its object's name.
        /// </summary>
        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
