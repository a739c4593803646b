using UnityEngine;

namespace Javelins.Utils
{
    /// <summary>
    /// Checks that the game's item database and network scene are ready, and adds the mod's
    /// prefabs and recipes to them.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// True once the item database is awake and holds the game's items.
        /// </summary>
        public static bool ObjectDBAwake()
        {
            return ObjectDB.instance != null && ObjectDB.instance.m_items.Count != 0;
        }

        /// <summary>
        /// True once the network scene is awake and holds the game's prefabs.
        /// </summary>
        public static bool ZNetSceneAwake()
        {
            return ZNetScene.instance != null && ZNetScene.instance.m_prefabs.Count != 0;
        }

        /// <summary>
        /// Adds the prefab to the item database, where GetItemPrefab finds it by name.
        /// </summary>
        public static void AddClonedObject(ObjectDB objectDB, GameObject prefab, bool skipExisting)
        {
            if (skipExisting && objectDB.GetItemPrefab(prefab.name) != null) { return; }
            objectDB.m_items.Add(prefab);
        }

        /// <summary>
        /// Adds the prefab to the network scene, where GetPrefab finds it by name.
        /// </summary>
        public static void AddClonedObject(ZNetScene zNetScene, GameObject prefab, bool skipExisting)
        {
            if (skipExisting && zNetScene.GetPrefab(prefab.name) != null) { return; }
            zNetScene.m_prefabs.Add(prefab);
        }

        public static void AddRecipe(ObjectDB objectDB, Recipe recipe, bool skipExisting)
        {
            if (skipExisting && objectDB.m_recipes.Exists(r => r.name == recipe.name)) { return; }
            objectDB.m_recipes.Add(recipe);
        }
    }
}
