/*
 * Registers the twelve javelin prefabs held in PrefabSetup with the game's ObjectDB, and applies
 * each one's stats right after it is added. Init does nothing unless Helper.ObjectDBAwake reports
 * true. Otherwise it walks the variants in a fixed order. For each one it passes the prefab to
 * Helper.AddClonedObject, then hands that same prefab's ItemDrop component to the matching
 * StatsSetup method.
 */
using Javelins.Utils;
using UnityEngine;

namespace Javelins.Functions
{
    public static class RegisterPrefabsToObjectDB
    {
        /// <summary>
        /// Read through the property on every access, so it always gives the current
        /// ObjectDB.instance rather than a value captured when the class was first used.
        /// </summary>
        static ObjectDB _objectDB => ObjectDB.instance;

        public static void Init()
        {
            // When the guard fails, every prefab is left unregistered and without stats; a later
            // call can still do the full pass.
            if (!Helper.ObjectDBAwake()) { return; }

            Helper.AddClonedObject(_objectDB, PrefabSetup._blackMetal, true);
            // GetComponent returns null when the prefab has no ItemDrop, and that null is passed
            // straight to StatsSetup.
            StatsSetup.BlackMetal(PrefabSetup._blackMetal.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._bronze, true);
            StatsSetup.Bronze(PrefabSetup._bronze.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._carapace, true);
            StatsSetup.Carapace(PrefabSetup._carapace.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._chitin, true);
            StatsSetup.Chitin(PrefabSetup._chitin.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._elderBark, true);
            StatsSetup.ElderBark(PrefabSetup._elderBark.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._fire, true);
            StatsSetup.Fire(PrefabSetup._fire.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._flint, true);
            StatsSetup.Flint(PrefabSetup._flint.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._frost, true);
            StatsSetup.Frost(PrefabSetup._frost.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._poison, true);
            StatsSetup.Poison(PrefabSetup._poison.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._stone, true);
            StatsSetup.Stone(PrefabSetup._stone.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._wolfFang, true);
            StatsSetup.WolfFang(PrefabSetup._wolfFang.GetComponent<ItemDrop>());

            Helper.AddClonedObject(_objectDB, PrefabSetup._wood, true);
            StatsSetup.Wood(PrefabSetup._wood.GetComponent<ItemDrop>());
        }
    }
}
