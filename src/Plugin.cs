using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Javelins.Functions;
using Javelins.Utils;

namespace Javelins
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class Plugin : BaseUnityPlugin
    {
        public const string ModGUID = "Javelins";
        public const string ModName = "Javelins";
        public const string ModVersion = "1.0.0";

        public static Plugin _Instance;

        public static ConfigEntry<int> _javelinStackSize;
        public static ConfigEntry<Toggle> _enableAim;

        /// <summary>
        /// The words come first, because ConfigSetup names its sections by them. The prefabs and
        /// recipes are added later, when the game wakes its network scene and item database.
        /// </summary>
        private void Awake()
        {
            _Instance = this;
            AddTranslations();

            _javelinStackSize = config("General", "Javelin Stack Size", 10, new ConfigDescription("Max stack size of every javelin.", new AcceptableValueRange<int>(1, 100)), true);
            _enableAim = config("General", "Aim", Toggle.On, new ConfigDescription("Hold the attack to draw and aim a javelin like a bow."), true);

            ConfigSetup.Init();
            PrefabSetup.Init();

            new Harmony(ModGUID).PatchAll(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Binds one entry in the plugin's settings file. The last argument marks a setting as
        /// one to keep in step with a server; nothing here syncs settings, so it is taken and
        /// not used.
        /// </summary>
        public ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            return Config.Bind(group, name, value, description);
        }

        /// <summary>
        /// Gives the game the mod's English words from the embedded translations/English.json,
        /// whose keys are the tokens without their "$".
        /// </summary>
        private static void AddTranslations()
        {
            var execAssembly = Assembly.GetExecutingAssembly();
            var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith("English.json"));
            using var stream = execAssembly.GetManifestResourceStream(resourceName);
            foreach (var word in JsonSerializer.Deserialize<Dictionary<string, string>>(stream))
            {
                Localization.instance.AddWord(word.Key, word.Value);
            }
        }
    }
}
