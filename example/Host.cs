// Plays the host's part: the mod loader, which puts the plugin on a GameObject, and the game,
// which wakes its network scene and item database when a world opens.
using UnityEngine;

namespace Javelins.Example
{
    public static class Host
    {
        /// <summary>
        /// The game's own items that the javelins' default recipes name.
        /// </summary>
        public static readonly string[] GameItems =
        {
            "BlackMetal", "FineWood", "LinenThread", "Bronze", "Wood", "DeerHide", "Carapace",
            "YggdrasilWood", "Mandible", "Chitin", "LeatherScraps", "Iron", "ElderBark", "TrollHide",
            "Resin", "Flint", "WolfPelt", "FreezeGland", "Entrails", "Guck", "Stone", "WolfFang",
            "Silver"
        };

        public static void Start()
        {
            new GameObject("BepInEx_Manager").AddComponent<Plugin>();
            WakeNetworkScene();
            WakeItemDatabase();
        }

        /// <summary>
        /// A network scene holding the workbench, which the javelin recipes are crafted at.
        /// </summary>
        public static void WakeNetworkScene()
        {
            GameObject workbench = new GameObject("piece_workbench");
            workbench.AddComponent<CraftingStation>();

            GameObject scene = new GameObject("_NetScene");
            scene.SetActive(false);
            scene.AddComponent<ZNetScene>().m_prefabs.Add(workbench);
            scene.SetActive(true);
        }

        /// <summary>
        /// An item database holding the game's own items.
        /// </summary>
        public static void WakeItemDatabase()
        {
            GameObject main = new GameObject("_GameMain");
            main.SetActive(false);
            ObjectDB objectDB = main.AddComponent<ObjectDB>();
            foreach (string name in GameItems)
            {
                GameObject item = new GameObject(name);
                item.AddComponent<ItemDrop>();
                objectDB.m_items.Add(item);
            }
            main.SetActive(true);
        }
    }
}
