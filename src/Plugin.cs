using BepInEx;
using BepInEx.Configuration;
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
        /// Binds one entry in the plugin's settings file. The last argument marks a setting as
        /// one to keep in step with a server; nothing here syncs settings, so it is taken and
        /// not used.
        /// </summary>
        public ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            return Config.Bind(group, name, value, description);
        }
    }
}
