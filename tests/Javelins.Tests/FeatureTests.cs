/*
 * Checks what the started host shows of the mod: the sections and values in its settings file, the
 * prefabs in the network scene, each javelin's stats and recipe, and settings changed while
 * running. Every test reads the same static ObjectDB.instance, ZNetScene.instance and settings, so
 * the test that changes settings puts the defaults back before it ends.
 */
using System.IO;
using System.Linq;
using Javelins.Functions;
using Javelins.Utils;
using Xunit;

namespace Javelins.Tests
{
    /// <summary>
    /// One test a feature, through the plugin started as the example starts it.
    /// </summary>
    [Collection("Host")]
    public class FeatureTests
    {
        /// <summary>
        /// The twelve javelin prefab names, in the order the stat test expects its lines.
        /// </summary>
        private static readonly string[] _javelins =
        {
            "BSJ_JavelinBlackMetal", "BSJ_JavelinBronze", "BSJ_JavelinCarapace", "BSJ_JavelinChitin",
            "BSJ_JavelinElderbark", "BSJ_JavelinFire", "BSJ_JavelinFlint", "BSJ_JavelinFrost",
            "BSJ_JavelinPoison", "BSJ_JavelinStone", "BSJ_JavelinWolfFang", "BSJ_JavelinWood"
        };

        [Fact]
        public void Load_BindsASectionPerJavelinByItsDisplayName_AndTheGeneralSettings()
        {
            // ConfigFile rewrote this file on each bind, so its sections follow binding order:
            // General comes first because Plugin.Awake binds its two settings before
            // ConfigSetup.Init.
            string[] lines = File.ReadAllLines(HostFixture.SettingsPath);

            // Only section headers start with '['. Save writes a header each time the section
            // changes, so a section whose entries were not bound together would appear twice and
            // fail this ordered match.
            string[] sections = lines.Where(line => line.StartsWith('[')).ToArray();
            Assert.Equal(new[]
            {
                "[General]", "[Black Metal Javelin]", "[Bronze Javelin]", "[Carapace Javelin]",
                "[Chitin Javelin]", "[Ancient Bark Javelin]", "[Fire Javelin]", "[Flint Javelin]",
                "[Frost Javelin]", "[Poison Javelin]", "[Stone Javelin]", "[Wolf Fang Javelin]",
                "[Wood Javelin]"
            }, sections);
            // Entries are written as "key = value", and an enum by its name, so Toggle.On gives
            // "Aim = On".
            Assert.Contains("Javelin Stack Size = 10", lines);
            Assert.Contains("Aim = On", lines);
        }

        [Fact]
        public void NetworkScene_HoldsTheJavelinAndEffectPrefabs()
        {
            string[] effects =
            {
                "bsj_fx_block_camshake", "bsj_fx_swing_camshake", "bsj_sfx_arrow_hit",
                "bsj_sfx_spear_flint_hit", "bsj_sfx_spear_hit", "bsj_sfx_spear_throw",
                "bsj_sfx_wood_blocked", "bsj_vfx_arrowhit", "bsj_vfx_blocked"
            };

            // GetPrefab gives null for a name it lacks, so any one missing prefab fails the test.
            foreach (string name in _javelins.Concat(effects))
            {
                Assert.NotNull(ZNetScene.instance.GetPrefab(name));
            }
        }

        [Fact]
        public void ItemDatabase_HoldsEachJavelinWithItsConfiguredStats()
        {
            // One line per javelin: pierce/fire/frost/poison, then stack size, bow draw flag,
            // minimum draw duration and draw stamina drain; "BSJ_JavelinFrost 75/0/20/0 stack 10
            // draw True 2 3" is 75 pierce and 20 frost, stack 10, bow draw on, draw minimum 2,
            // stamina drain 3.
            string[] stats = _javelins.Select(name =>
            {
                ItemDrop.ItemData.SharedData shared = HostFixture.Shared(name);
                return $"{name} {shared.m_damages.m_pierce}/{shared.m_damages.m_fire}/{shared.m_damages.m_frost}/{shared.m_damages.m_poison} "
                    + $"stack {shared.m_maxStackSize} draw {shared.m_attack.m_bowDraw} {shared.m_attack.m_drawDurationMin} {shared.m_attack.m_drawStaminaDrain}";
            }).ToArray();

            // Wood's pierce damage is the fixture's 500 held to its range.
            Assert.Equal(new[]
            {
                "BSJ_JavelinBlackMetal 85/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinBronze 35/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinCarapace 115/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinChitin 45/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinElderbark 55/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinFire 35/12/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinFlint 20/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinFrost 75/0/20/0 stack 10 draw True 2 3",
                "BSJ_JavelinPoison 55/0/0/16 stack 10 draw True 2 3",
                "BSJ_JavelinStone 16/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinWolfFang 75/0/0/0 stack 10 draw True 2 3",
                "BSJ_JavelinWood 50/0/0/0 stack 10 draw True 2 3"
            }, stats);
        }

        [Fact]
        public void Recipes_AreBuiltFromTheSettings()
        {
            // Recipes are compared in m_recipes order, with ingredients in m_resources order. The
            // fire, frost and poison recipes take other javelins, such as 5 BSJ_JavelinBronze for
            // fire, which resolve only because ObjectDBAwakePatch adds the items before the
            // recipes.
            string[] recipes = ObjectDB.instance.m_recipes.Select(recipe =>
                $"{recipe.name}: {recipe.m_amount} {recipe.m_item.name} at {recipe.m_craftingStation.name} from "
                + string.Join(" ", recipe.m_resources.Select(requirement => $"{requirement.m_resItem.name}:{requirement.m_amount}"))).ToArray();

            Assert.Equal(new[]
            {
                "Recipe_Javelin_BlackMetal: 5 BSJ_JavelinBlackMetal at piece_workbench from BlackMetal:5 FineWood:25 LinenThread:5",
                "Recipe_Javelin_Bronze: 5 BSJ_JavelinBronze at piece_workbench from Bronze:5 Wood:25 DeerHide:5",
                "Recipe_Javelin_Carapace: 5 BSJ_JavelinCarapace at piece_workbench from Carapace:5 YggdrasilWood:25 Mandible:5",
                "Recipe_Javelin_Chitin: 5 BSJ_JavelinChitin at piece_workbench from Chitin:10 FineWood:25 LeatherScraps:10",
                "Recipe_Javelin_ElderBark: 5 BSJ_JavelinElderbark at piece_workbench from Iron:10 ElderBark:25 TrollHide:5",
                "Recipe_Javelin_Fire: 5 BSJ_JavelinFire at piece_workbench from BSJ_JavelinBronze:5 LeatherScraps:5 Resin:10",
                "Recipe_Javelin_Flint: 5 BSJ_JavelinFlint at piece_workbench from Flint:5 Wood:25 LeatherScraps:10",
                "Recipe_Javelin_Frost: 5 BSJ_JavelinFrost at piece_workbench from BSJ_JavelinWolfFang:5 WolfPelt:5 FreezeGland:10",
                "Recipe_Javelin_Poison: 5 BSJ_JavelinPoison at piece_workbench from BSJ_JavelinElderbark:5 Entrails:5 Guck:10",
                "Recipe_Javelin_Stone: 5 BSJ_JavelinStone at piece_workbench from Stone:10 Wood:25 LeatherScraps:5",
                "Recipe_Javelin_WolfFang: 5 BSJ_JavelinWolfFang at piece_workbench from WolfFang:5 ElderBark:25 Silver:10",
                "Recipe_Javelin_Wood: 5 BSJ_JavelinWood at piece_workbench from Wood:10 LeatherScraps:2"
            }, recipes);
        }

        [Fact]
        public void LiveSettings_UpdateTheRegisteredJavelins()
        {
            // The finally block restores the defaults the other tests expect (frost 20, stack 10,
            // Aim On) even when an assertion fails, since they read the same registered items.
            try
            {
                // Each set goes through ConfigEntry.Value, which clamps the value and raises
                // SettingChanged only when it differs; the checks below pass only if that change
                // reaches the registered items.
                ConfigSetup._frostFrostDamage.Value = 30;
                Plugin._javelinStackSize.Value = 40;
                Plugin._enableAim.Value = Toggle.Off;

                Assert.Equal(30, HostFixture.Shared("BSJ_JavelinFrost").m_damages.m_frost);
                Assert.All(_javelins.Select(HostFixture.Shared), shared =>
                {
                    Assert.Equal(40, shared.m_maxStackSize);
                    Assert.False(shared.m_attack.m_bowDraw);
                });
            }
            finally
            {
                ConfigSetup._frostFrostDamage.Value = 20;
                Plugin._javelinStackSize.Value = 10;
                Plugin._enableAim.Value = Toggle.On;
            }
        }
    }
}
