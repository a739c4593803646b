// Stand-in for the Unity engine's AssetBundle. It reads the placeholder text form that the mod
// ships in place of the missing art: lines starting with '#' are comments; every other line is an
// asset name, then the type names of the components that its prefab carries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> _assets = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            using StreamReader reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith('#')) { continue; }
                GameObject prefab = new GameObject(parts[0]);
                foreach (string typeName in parts.Skip(1))
                {
                    prefab.AddComponent(FindType(typeName));
                }
                bundle._assets[prefab.name] = prefab;
            }
            return bundle;
        }

        /// <summary>
        /// Returns the same prefab on every call, or null for a name that is not in the bundle.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            return _assets.TryGetValue(name, out GameObject prefab) ? prefab as T : null;
        }

        private static Type FindType(string typeName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(type => type != null);
        }
    }
}
