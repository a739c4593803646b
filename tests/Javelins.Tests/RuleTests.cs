/*
 * Checks, against the shared host start, that registration waits for the game's objects, that a
 * settings value is held to its range, and how recipe building behaves with disabled or malformed
 * settings. Tests that change shared state restore it in finally, so later tests still see the
 * fixture's start.
 */
using System;
using System.Linq;
using Javelins.Example;
using Javelins.Functions;
using UnityEngine;
using Xunit;

namespace Javelins.Tests
{
    /// <summary>
    /// The rules and error paths that the features rest on.
    /// </summary>
    [Collection("Host")]
    public class RuleTests
    {
        [Fact]
        public void Init_BeforeTheGameIsReady_RegistersNothing()
        {
            try
            {
                ZNetScene emptyScene = new GameObject("_NetScene").AddComponent<ZNetScene>();
                // Both new objects are checked empty, so anything found later must come from the
                // wake calls.
                Assert.Empty(emptyScene.m_prefabs);

                ObjectDB emptyDB = new GameObject("_GameMain").AddComponent<ObjectDB>();
                Assert.Empty(emptyDB.m_items);
                Assert.Empty(emptyDB.m_recipes);

                // The items are added with the item database, but the recipes wait for the
                // network scene, which holds their workbench.
                Host.WakeItemDatabase();
                Assert.NotNull(ObjectDB.instance.GetItemPrefab("BSJ_JavelinWood"));
                Assert.Empty(ObjectDB.instance.m_recipes);
            }
            finally
            {
                // The scene wakes before the item database so the recipes can find their workbench
                // and are added again.
                Host.WakeNetworkScene();
                Host.WakeItemDatabase();
            }
        }

        [Fact]
        public void SettingsFileValue_BeyondItsRange_IsHeldToTheRange()
        {
            // The file asks for 500, but 50 is read back, the top of the range.
            Assert.Equal(50, ConfigSetup._woodPierceDamage.Value);
        }

        [Fact]
        public void Recipe_SwitchedOff_IsStillAddedDisabled()
        {
            // Single also fails if the recipe is missing or doubled, so switched off means added
            // but disabled.
            Recipe bronze = ObjectDB.instance.m_recipes.Single(recipe => recipe.name == "Recipe_Javelin_Bronze");

            Assert.False(bronze.m_enabled);
            Assert.True(ObjectDB.instance.m_recipes.Where(recipe => recipe != bronze).All(recipe => recipe.m_enabled));
        }

        [Fact]
        public void Material_WithNoAmount_Throws_AndTheRecipesAfterItAreNotAdded()
        {
            try
            {
                // Without the ":amount" part, Init throws when it reaches this material.
                ConfigSetup._stoneMat1.Value = "Stone";
                ObjectDB.instance.m_recipes.Clear();

                Assert.Throws<IndexOutOfRangeException>(RegisterRecipesToObjectDB.Init);
                // Adding stops there: the nine recipes before it stay, the poison one last.
                Assert.Equal("Recipe_Javelin_Poison", ObjectDB.instance.m_recipes.Last().name);
                Assert.Equal(9, ObjectDB.instance.m_recipes.Count);
            }
            finally
            {
                // Restores the amount and rebuilds every recipe for later tests.
                ConfigSetup._stoneMat1.Value = "Stone:10";
                ObjectDB.instance.m_recipes.Clear();
                RegisterRecipesToObjectDB.Init();
            }
        }
    }
}
