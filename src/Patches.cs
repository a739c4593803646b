using HarmonyLib;
using Javelins.Functions;

namespace Javelins
{
    /// <summary>
    /// Adds the javelin and effect prefabs when the game's network scene wakes.
    /// </summary>
    [HarmonyPatch(typeof(ZNetScene), "Awake")]
    public static class ZNetSceneAwakePatch
    {
        private static void Postfix()
        {
            RegisterPrefabsToZNetScene.Init();
            RegisterPrefabsToZNetScene.Effects();
        }
    }

    /// <summary>
    /// Adds the javelins, then their recipes, when the game's item database wakes. The fire, frost
    /// and poison recipes name javelins, so the items must be there first.
    /// </summary>
    [HarmonyPatch(typeof(ObjectDB), "Awake")]
    public static class ObjectDBAwakePatch
    {
        private static void Postfix()
        {
            RegisterPrefabsToObjectDB.Init();
            RegisterRecipesToObjectDB.Init();
        }
    }
}
