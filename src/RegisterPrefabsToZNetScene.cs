/*
 * Registers the same twelve javelin prefabs with ZNetScene. In a separate pass, it loads nine
 * effect prefabs by name from the javelin asset bundle and registers those too. Init and Effects
 * each check Helper.ZNetSceneAwake on their own and return without doing anything when it reports
 * false. Either can be called on its own, and neither relies on the other having run first. Every
 * object goes through Helper.AddClonedObject with true as the last argument.
 */
using Javelins.Utils;
using UnityEngine;

namespace Javelins.Functions
{
    public static class RegisterPrefabsToZNetScene
    {
        /// <summary>
        /// Expression-bodied, so ZNetScene.instance is read fresh on each use instead of being
        /// cached.
        /// </summary>
        private static ZNetScene _zNetScene => ZNetScene.instance;

        public static void Init()
        {
            // The braced block below is an ordinary scope, not the body of the if; the early
            // return is what skips registration.
            if (!Helper.ZNetSceneAwake()) { return; }
            {
                // Prefabs
                Helper.AddClonedObject(_zNetScene, PrefabSetup._blackMetal, true);
                // Uses the same PrefabSetup fields in the same order as the ObjectDB registration,
                // so a new javelin variant needs a line in both places.
                Helper.AddClonedObject(_zNetScene, PrefabSetup._bronze, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._carapace, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._chitin, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._elderBark, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._fire, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._flint, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._frost, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._poison, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._stone, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._wolfFang, true);
                Helper.AddClonedObject(_zNetScene, PrefabSetup._wood, true);
            }
        }

        public static void Effects()
        {
            if (!Helper.ZNetSceneAwake()) { return; }
            {
                // Set Effects to main scene
                GameObject bsj_fx_block_camshake = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_fx_block_camshake");
                // Each effect is registered right after it loads, so if a later load or
                // registration throws, the effects before it are already added.
                Helper.AddClonedObject(_zNetScene, bsj_fx_block_camshake, true);

                GameObject bsj_fx_swing_camshake = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_fx_swing_camshake");
                Helper.AddClonedObject(_zNetScene, bsj_fx_swing_camshake, true);

                GameObject bsj_sfx_arrow_hit = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_sfx_arrow_hit");
                Helper.AddClonedObject(_zNetScene, bsj_sfx_arrow_hit, true);

                GameObject bsj_sfx_spear_flint_hit = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_sfx_spear_flint_hit");
                Helper.AddClonedObject(_zNetScene, bsj_sfx_spear_flint_hit, true);

                GameObject bsj_sfx_spear_hit = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_sfx_spear_hit");
                Helper.AddClonedObject(_zNetScene, bsj_sfx_spear_hit, true);

                GameObject bsj_sfx_spear_throw = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_sfx_spear_throw");
                Helper.AddClonedObject(_zNetScene, bsj_sfx_spear_throw, true);

                GameObject bsj_sfx_wood_blocked = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_sfx_wood_blocked");
                Helper.AddClonedObject(_zNetScene, bsj_sfx_wood_blocked, true);

                GameObject bsj_vfx_arrowhit = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_vfx_arrowhit");
                Helper.AddClonedObject(_zNetScene, bsj_vfx_arrowhit, true);

                GameObject bsj_vfx_blocked = PrefabSetup._javelinBundle.LoadAsset<GameObject>("bsj_vfx_blocked");
                Helper.AddClonedObject(_zNetScene, bsj_vfx_blocked, true);
            }
        }
    }
}
