using System;
using System.IO;
using Javelins.Example;
using Xunit;

namespace Javelins.Tests
{
    /// <summary>
    /// Starts the plugin and the game's scene once, as the example does, over a settings file left
    /// by an earlier start: the wood javelin's pierce damage beyond its range, and the bronze
    /// recipe switched off.
    /// </summary>
    public class HostFixture
    {
        public static readonly string SettingsPath = Path.Combine(AppContext.BaseDirectory, "BepInEx", "config", Plugin.ModGUID + ".cfg");

        public HostFixture()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            File.WriteAllText(SettingsPath, "[Wood Javelin]\nPierce Damage = 500\n\n[Bronze Javelin]\nRecipe = false\n");
            Host.Start();
        }

        public static ItemDrop.ItemData.SharedData Shared(string prefab)
        {
            return ObjectDB.instance.GetItemPrefab(prefab).GetComponent<ItemDrop>().m_itemData.m_shared;
        }
    }

    /// <summary>
    /// The plugin, its settings and the Harmony patches are process-wide, so these tests share
    /// one start and run one at a time.
    /// </summary>
    [CollectionDefinition("Host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
