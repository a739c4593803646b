/*
 * Builds one crafting recipe per javelin variant and registers each with ObjectDB through
 * Helper.AddRecipe. Init runs only when both Helper.ObjectDBAwake and Helper.ZNetSceneAwake report
 * true, then calls the twelve private builders in a fixed order. Each builder creates a fresh
 * Recipe, copies its craft amount and enabled flag from ConfigSetup, and ties it to the workbench
 * prefab found in ZNetScene. It then turns material strings of the form name, separator, count
 * into Piece.Requirement entries whose items come from ObjectDB. Eleven builders read three
 * material settings; Wood reads two.
 */
using Javelins.Utils;
using System;
using UnityEngine;

namespace Javelins.Functions
{
    /// <summary>
    /// Holds no instance state; every member is static, so callers use it through the type name.
    /// </summary>
    public class RegisterRecipesToObjectDB
    {
        /// <summary>
        /// Both singletons are reread through these properties on each use, so every builder sees
        /// whatever instance is current when it runs.
        /// </summary>
        private static ZNetScene _zNetScene => ZNetScene.instance;
        private static ObjectDB _objectDB => ObjectDB.instance;

        public static void Init()
        {
            // ObjectDB supplies the material items and is the registration target, and ZNetScene
            // supplies the workbench prefab, so both must pass before any builder runs.
            if (!Helper.ObjectDBAwake()) { return; }
            if (!Helper.ZNetSceneAwake()) { return; }

            // No builder catches exceptions. A malformed material string or a failed lookup in one
            // builder stops Init there, and every builder after it in this list stays
            // unregistered. For example, a bad Carapace setting leaves BlackMetal and Bronze
            // registered but Chitin through Wood without recipes.
            BlackMetal();
            Bronze();
            Carapace();
            Chitin();
            ElderBark();
            Fire();
            Flint();
            Frost();
            Poison();
            Stone();
            WolfFang();
            Wood();
        }

        /// <summary>
        /// Builds the black metal javelin recipe. The result item is the ItemDrop on
        /// PrefabSetup._blackMetal, and the three _blackMetalMat settings become the requirement
        /// list in Mat1, Mat2, Mat3 order.
        /// </summary>
        private static void BlackMetal()
        {
            // CreateInstance makes a new Recipe object on every call, so running Init twice yields
            // two separate recipe objects with the same name.
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            // Each builder uses a fixed name made of Recipe_Javelin_ followed by its variant.
            recipe.name = "Recipe_Javelin_BlackMetal";
            recipe.m_item = PrefabSetup._blackMetal.GetComponent<ItemDrop>();
            // The craft amount setting is read once and its int copied here, so editing the
            // setting later does not change this Recipe object.
            recipe.m_amount = ConfigSetup._blackMetalCraftAmount.Value;
            // The enabled flag is copied the same way. A disabled setting still builds and
            // registers the recipe, only with m_enabled set to false.
            recipe.m_enabled = ConfigSetup._blackMetalEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            // The station is found by prefab name in ZNetScene, and its CraftingStation component
            // is taken. GetPrefab must find "piece_workbench" for the chained GetComponent call to
            // work.
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            // These fixed values match in every builder: no repair station, minimum station level
            // 1, and m_requireOnlyOneIngredient false, which pairs with the
            // m_extraAmountOnlyOneIngredient of 0 on each requirement.
            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Each setting is split on both ':' and ' ', so element 0 is the item prefab name and
            // element 1 the count. For example, "Wood:10" gives ["Wood", "10"] and an amount of
            // 10. But "Wood: 10" gives ["Wood", "", "10"], and int.Parse("") throws a
            // FormatException.
            string[] stats1 = ConfigSetup._blackMetalMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._blackMetalMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._blackMetalMat3.Value.Split(':', ' ');

            // Array order follows Mat1, Mat2, Mat3. Every entry has m_extraAmountOnlyOneIngredient
            // and m_amountPerLevel at 0 and m_recover set to true.
            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    // GetItemPrefab looks the name up in ObjectDB, and GetComponent<ItemDrop>
                    // takes the item component, so the name must match a registered item prefab. A
                    // setting with no separator leaves stats1 with a single element, and stats1[1]
                    // then throws IndexOutOfRangeException.
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // The finished recipe goes to Helper.AddRecipe with true as the third argument, the
            // same argument every builder passes.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Bronze javelin recipe, built by the same steps as BlackMetal from the _bronze prefab and
        /// the _bronze settings.
        /// </summary>
        private static void Bronze()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Bronze";
            recipe.m_item = PrefabSetup._bronze.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._bronzeCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._bronzeEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Only elements 0 and 1 are read, so anything after the count is ignored: "Name:3
            // extra" splits into three parts and takes a count of 3.
            string[] stats1 = ConfigSetup._bronzeMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._bronzeMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._bronzeMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    // Each requirement item is looked up on its own. Naming the same item in two
                    // settings gives two separate entries for that item, not one merged amount.
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Registration happens only after all three requirements are built, so a parse or
            // lookup failure above leaves no Bronze recipe registered at all.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Carapace javelin recipe, built from the _carapace prefab and the _carapace settings,
        /// with the same workbench and fixed fields as the other builders.
        /// </summary>
        private static void Carapace()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Carapace";
            // GetComponent returns null when the prefab lacks an ItemDrop, and that null becomes
            // the recipe's result item without any check here.
            recipe.m_item = PrefabSetup._carapace.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._carapaceCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._carapaceEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Split keeps empty pieces, so a doubled separator such as "Name::2" gives ["Name",
            // "", "2"], and the empty count then fails to parse.
            string[] stats1 = ConfigSetup._carapaceMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._carapaceMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._carapaceMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Runs third in Init's order, so an exception here also leaves every variant from
            // Chitin onward without a recipe.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Chitin javelin recipe, built from the _chitin prefab and the _chitin craft amount,
        /// enable and material settings.
        /// </summary>
        private static void Chitin()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Chitin";
            recipe.m_item = PrefabSetup._chitin.GetComponent<ItemDrop>();
            // No range is enforced on the craft amount; whatever int the setting holds, including
            // 0 or a negative value, is stored as is.
            recipe.m_amount = ConfigSetup._chitinCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._chitinEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // int.Parse with its default style accepts a leading sign, so a count written as "-2"
            // parses to -2 and goes into m_amount unchanged.
            string[] stats1 = ConfigSetup._chitinMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._chitinMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._chitinMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    // The count goes straight into m_amount with m_amountPerLevel at 0, so the
                    // requirement for this material stays at the parsed number alone.
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// ElderBark javelin recipe, built from the _elderBark prefab and the _elderBark settings
        /// in the same shape as the builders above.
        /// </summary>
        private static void ElderBark()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_ElderBark";
            recipe.m_item = PrefabSetup._elderBark.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._elderBarkCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._elderBarkEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            // The workbench lookup runs again here instead of being shared, so each recipe holds
            // whatever component the lookup returns at the moment this builder runs.
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // All three strings are split before any requirement is built, so a null setting value
            // would throw here, before any item lookup.
            string[] stats1 = ConfigSetup._elderBarkMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._elderBarkMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._elderBarkMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    // Items are resolved from ObjectDB at build time. A material whose prefab is
                    // added to ObjectDB only after Init runs cannot be found here.
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // The recipe is passed to Helper.AddRecipe with the same ObjectDB instance used for
            // the material lookups above.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Fire javelin recipe, built from the _fire prefab and the _fire settings.
        /// </summary>
        private static void Fire()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Fire";
            recipe.m_item = PrefabSetup._fire.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._fireCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._fireEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Because a space is also a separator, a name containing a space cannot be written.
            // "Two Words:4" splits into ["Two", "Words", "4"], and "Words" then fails to parse as
            // the count.
            string[] stats1 = ConfigSetup._fireMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._fireMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._fireMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Reached only when the Fire requirements all built without throwing.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Flint javelin recipe, built from the _flint prefab and the _flint settings.
        /// </summary>
        private static void Flint()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Flint";
            recipe.m_item = PrefabSetup._flint.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._flintCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._flintEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Each string must have at least two pieces after splitting: a prefab name and then an
            // integer count.
            string[] stats1 = ConfigSetup._flintMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._flintMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._flintMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Registered with the same arguments as the other builders, so only the recipe's own
            // fields tell it apart from them.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Frost javelin recipe, built from the _frost prefab and the _frost settings.
        /// </summary>
        private static void Frost()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Frost";
            recipe.m_item = PrefabSetup._frost.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._frostCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._frostEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // An empty setting splits into a single empty element, so stats1[1] throws
            // IndexOutOfRangeException and Init stops before Poison.
            string[] stats1 = ConfigSetup._frostMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._frostMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._frostMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Frost registers after Flint and before Poison in Init's sequence.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Poison javelin recipe, built from the _poison prefab and the _poison settings.
        /// </summary>
        private static void Poison()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Poison";
            recipe.m_item = PrefabSetup._poison.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._poisonCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._poisonEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Name matching is left to ObjectDB.GetItemPrefab; this code passes element 0 exactly
            // as split, without trimming or changing case.
            string[] stats1 = ConfigSetup._poisonMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._poisonMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._poisonMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Ninth builder in Init; its failure would leave Stone, WolfFang and Wood
            // unregistered.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Stone javelin recipe, built from the _stone prefab and the _stone settings.
        /// </summary>
        private static void Stone()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Stone";
            recipe.m_item = PrefabSetup._stone.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._stoneCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._stoneEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // A count too large for an int makes int.Parse throw OverflowException, which stops
            // Init here as well.
            string[] stats1 = ConfigSetup._stoneMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._stoneMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._stoneMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Registered with the same workbench, station level and requirement flags as every
            // other variant.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// WolfFang javelin recipe, built from the _wolfFang prefab and the _wolfFang settings.
        /// </summary>
        private static void WolfFang()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_WolfFang";
            recipe.m_item = PrefabSetup._wolfFang.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._wolfFangCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._wolfFangEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // The three settings follow the same name, separator, count format, for example
            // "Name:5" for a count of 5.
            string[] stats1 = ConfigSetup._wolfFangMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._wolfFangMat2.Value.Split(':', ' ');
            string[] stats3 = ConfigSetup._wolfFangMat3.Value.Split(':', ' ');

            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats3[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Second to last in Init's order, so only Wood runs after it.
            Helper.AddRecipe(_objectDB, recipe, true);
        }

        /// <summary>
        /// Wood javelin recipe, the only builder with two material settings. Its requirement array
        /// has two entries instead of three, and no _woodMat3 setting is read.
        /// </summary>
        private static void Wood()
        {
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>();

            recipe.name = "Recipe_Javelin_Wood";
            recipe.m_item = PrefabSetup._wood.GetComponent<ItemDrop>();
            recipe.m_amount = ConfigSetup._woodCraftAmount.Value;
            recipe.m_enabled = ConfigSetup._woodEnable.Value;
            recipe.m_qualityResultAmountMultiplier = 1;
            recipe.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

            recipe.m_repairStation = null;
            recipe.m_minStationLevel = 1;
            recipe.m_requireOnlyOneIngredient = false;

            // Only _woodMat1 and _woodMat2 are split, using the same ':' or ' ' format as the
            // other builders.
            string[] stats1 = ConfigSetup._woodMat1.Value.Split(':', ' ');
            string[] stats2 = ConfigSetup._woodMat2.Value.Split(':', ' ');

            // Two entries in Mat1, Mat2 order, each with the same fixed requirement flags as the
            // three-material builders.
            recipe.m_resources = new Piece.Requirement[]
            {
                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats1[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                },

                new Piece.Requirement
                {
                    m_resItem = _objectDB.GetItemPrefab(stats2[0]).GetComponent<ItemDrop>(),
                    m_amount = int.Parse(stats2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = 0,
                    m_recover = true
                }
            };

            // Last call in Init, so reaching it means every earlier builder has finished without
            // throwing.
            Helper.AddRecipe(_objectDB, recipe, true);
        }
    }
}
