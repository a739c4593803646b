// Stand-in for the Unity engine's base object: only its name.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }
}
