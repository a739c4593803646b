/*
 * Loads the mod's javelin prefabs from an AssetBundle embedded in the plugin assembly and keeps
 * the bundle and each prefab in public static fields. Init must run before any field is read; it
 * loads the bundle once, then takes twelve GameObjects out of it by name.
 */
using System.Linq;
using UnityEngine;

namespace Javelins.Functions
{
    public static class PrefabSetup
    {
        public static AssetBundle _javelinBundle;
        public static GameObject _blackMetal;
        public static GameObject _bronze;
        public static GameObject _carapace;
        public static GameObject _chitin;
        public static GameObject _elderBark;
        public static GameObject _fire;
        public static GameObject _flint;
        public static GameObject _frost;
        public static GameObject _poison;
        public static GameObject _stone;
        public static GameObject _wolfFang;
        public static GameObject _wood;

        public static void Init()
        {
            // The embedded resource is matched by the end of its name, so this call does not need
            // to spell out the full manifest resource name.
            _javelinBundle = GetAssetBundleFromResources("javelinbundle");
            // Asset names must match the bundle's names exactly. For an unknown name, Unity's
            // LoadAsset returns null rather than throwing, and the field is left null.
            _blackMetal = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinBlackMetal");
            _bronze = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinBronze");
            _carapace = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinCarapace");
            _chitin = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinChitin");
            _elderBark = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinElderbark");
            _fire = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinFire");
            _flint = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinFlint");
            _frost = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinFrost");
            _poison = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinPoison");
            _stone = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinStone");
            _wolfFang = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinWolfFang");
            _wood = _javelinBundle.LoadAsset<GameObject>("BSJ_JavelinWood");
        }

        private static AssetBundle GetAssetBundleFromResources(string filename)
        {
            var execAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Single throws if no resource name ends with the filename, and also if more than one
            // does. A second embedded file whose name ends in "javelinbundle" would therefore stop
            // the load.
            var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filename));
            // The stream stays open, as the bundle reads its assets from it when they are loaded.
            var stream = execAssembly.GetManifestResourceStream(resourceName);
            return AssetBundle.LoadFromStream(stream);
        }
    }
}
