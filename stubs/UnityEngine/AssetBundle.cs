// Stand-in for the Unity engine's AssetBundle. It reads the placeholder text form that the mod
// ships in place of the missing art: lines starting with '#' are comments; every other line is an
// asset name, then the type names of the components that its prefab carries. As in the engine,
// each asset is read from the bundle's stream when it is first loaded, so that stream must stay
// open for the life of the bundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> _assets = new Dictionary<string, GameObject>();
        private Stream _stream;

        public static AssetBundle LoadFromStream(Stream stream)
        {
            return new AssetBundle { _stream = stream };
        }

        /// <summary>
        /// Returns the same prefab on every call, or null for a name that is not in the bundle.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            if (!_assets.TryGetValue(name, out GameObject prefab))
            {
                _stream.Position = 0;
                using StreamReader reader = new StreamReader(_stream, leaveOpen: true);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0 || parts[0] != name) { continue; }
                    prefab = new GameObject(name);
                    foreach (string typeName in parts.Skip(1))
                    {
                        prefab.AddComponent(FindType(typeName));
                    }
                    _assets[name] = prefab;
                    break;
                }
            }
            return prefab as T;
        }

        private static Type FindType(string typeName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(type => type != null);
        }
    }
}
