/*
 * Registers one group of BepInEx configuration entries for each javelin type and keeps each
 * returned entry in a public static field, so other code can read its current value. Init calls
 * one private method per type. Each method localizes its javelin token into a section name, then
 * binds a pierce damage value, a recipe toggle, a craft amount and up to three material strings
 * under that section through Plugin._Instance.config. Fire, Frost and Poison also bind an
 * elemental damage value, and their first default material is another javelin's prefab name. Every
 * field stays null until Init has run.
 */
using BepInEx.Configuration;
using Javelins.Utils;

namespace Javelins.Functions
{
    /// <summary>
    /// Holds no values of its own: Init assigns each field once, and the ConfigEntry objects carry
    /// the live setting values.
    /// </summary>
    public static class ConfigSetup
    {
        /// <summary>
        /// Each javelin type uses the same set of entries: a pierce damage float, a recipe toggle,
        /// up to three "item:amount" material strings and an amount produced per craft.
        /// </summary>
        public static ConfigEntry<float> _blackMetalPierceDamage;
        public static ConfigEntry<bool> _blackMetalEnable;
        public static ConfigEntry<string> _blackMetalMat1;
        public static ConfigEntry<string> _blackMetalMat2;
        public static ConfigEntry<string> _blackMetalMat3;
        public static ConfigEntry<int> _blackMetalCraftAmount;

        public static ConfigEntry<float> _bronzePierceDamage;
        public static ConfigEntry<bool> _bronzeEnable;
        public static ConfigEntry<string> _bronzeMat1;
        public static ConfigEntry<string> _bronzeMat2;
        public static ConfigEntry<string> _bronzeMat3;
        public static ConfigEntry<int> _bronzeCraftAmount;

        public static ConfigEntry<float> _carapacePierceDamage;
        public static ConfigEntry<bool> _carapaceEnable;
        public static ConfigEntry<string> _carapaceMat1;
        public static ConfigEntry<string> _carapaceMat2;
        public static ConfigEntry<string> _carapaceMat3;
        public static ConfigEntry<int> _carapaceCraftAmount;

        public static ConfigEntry<float> _chitinPierceDamage;
        public static ConfigEntry<bool> _chitinEnable;
        public static ConfigEntry<string> _chitinMat1;
        public static ConfigEntry<string> _chitinMat2;
        public static ConfigEntry<string> _chitinMat3;
        public static ConfigEntry<int> _chitinCraftAmount;

        public static ConfigEntry<float> _elderBarkPierceDamage;
        public static ConfigEntry<bool> _elderBarkEnable;
        public static ConfigEntry<string> _elderBarkMat1;
        public static ConfigEntry<string> _elderBarkMat2;
        public static ConfigEntry<string> _elderBarkMat3;
        public static ConfigEntry<int> _elderBarkCraftAmount;

        public static ConfigEntry<float> _flintPierceDamage;
        public static ConfigEntry<bool> _flintEnable;
        public static ConfigEntry<string> _flintMat1;
        public static ConfigEntry<string> _flintMat2;
        public static ConfigEntry<string> _flintMat3;
        public static ConfigEntry<int> _flintCraftAmount;

        public static ConfigEntry<float> _stonePierceDamage;
        public static ConfigEntry<bool> _stoneEnable;
        public static ConfigEntry<string> _stoneMat1;
        public static ConfigEntry<string> _stoneMat2;
        public static ConfigEntry<string> _stoneMat3;
        public static ConfigEntry<int> _stoneCraftAmount;

        public static ConfigEntry<float> _wolfFangPierceDamage;
        public static ConfigEntry<bool> _wolfFangEnable;
        public static ConfigEntry<string> _wolfFangMat1;
        public static ConfigEntry<string> _wolfFangMat2;
        public static ConfigEntry<string> _wolfFangMat3;
        public static ConfigEntry<int> _wolfFangCraftAmount;

        /// <summary>
        /// The wood group has only two material entries, so there is no _woodMat3 field and Wood()
        /// binds just two material keys.
        /// </summary>
        public static ConfigEntry<float> _woodPierceDamage;
        public static ConfigEntry<bool> _woodEnable;
        public static ConfigEntry<string> _woodMat1;
        public static ConfigEntry<string> _woodMat2;
        public static ConfigEntry<int> _woodCraftAmount;

        /// <summary>
        /// The fire, frost and poison groups add a second float for their elemental damage next to
        /// the pierce damage.
        /// </summary>
        public static ConfigEntry<float> _firePierceDamage;
        public static ConfigEntry<float> _fireFireDamage;
        public static ConfigEntry<bool> _fireEnable;
        public static ConfigEntry<string> _fireMat1;
        public static ConfigEntry<string> _fireMat2;
        public static ConfigEntry<string> _fireMat3;
        public static ConfigEntry<int> _fireCraftAmount;

        public static ConfigEntry<float> _frostPierceDamage;
        public static ConfigEntry<float> _frostFrostDamage;
        public static ConfigEntry<bool> _frostEnable;
        public static ConfigEntry<string> _frostMat1;
        public static ConfigEntry<string> _frostMat2;
        public static ConfigEntry<string> _frostMat3;
        public static ConfigEntry<int> _frostCraftAmount;

        public static ConfigEntry<float> _poisonPierceDamage;
        public static ConfigEntry<float> _poisonPoisonDamage;
        public static ConfigEntry<bool> _poisonEnable;
        public static ConfigEntry<string> _poisonMat1;
        public static ConfigEntry<string> _poisonMat2;
        public static ConfigEntry<string> _poisonMat3;
        public static ConfigEntry<int> _poisonCraftAmount;

        /// <summary>
        /// These descriptions are shared by every type's toggle, amount and material entries, so
        /// the texts stay the same in every section. The material text documents the "item name :
        /// amount" form that the default strings follow, for example "Wood:25".
        /// </summary>
        private const string _enableDesc = "Enable/Disables recipe. (Needs logout)";
        private const string _amountDesc = "Craft amount (Needs logout)";
        private const string _matDesc = "Item name : amount (Needs logout)";

        /// <summary>
        /// Must run after Localization.instance and Plugin._Instance exist, because every helper
        /// uses both. Any read of the fields before this call finds null. The calls go in
        /// alphabetical order of type, which differs from the field order: Fire comes between
        /// ElderBark and Flint.
        /// </summary>
        public static void Init()
        {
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

        private static void BlackMetal()
        {
            // The section name is the localized display name with surrounding whitespace trimmed,
            // not the raw token. The entries are therefore filed under whatever text the active
            // localization returns when this runs.
            string jav = Localization.instance.Localize("$bsj_javelin_blackmetal").Trim();
            // AcceptableValueRange makes BepInEx clamp the value into 1–200, so a stored 500 reads
            // back as 200 and a stored 0 as 1. Black metal and carapace are the only types whose
            // pierce cap is 200.
            _blackMetalPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 85.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 200)), true);                                
            _blackMetalEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            // The craft amount has no acceptable-value range, so any integer in the file,
            // including zero or a negative number, is passed on as written.
            _blackMetalCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            // Each material is one string that holds both the item prefab name and the count,
            // separated by a colon. Nothing here validates the format; the code that reads these
            // fields does the parsing.
            _blackMetalMat1 = Plugin._Instance.config(jav, "Required Material 1", "BlackMetal:5", new ConfigDescription(_matDesc), true);
            _blackMetalMat2 = Plugin._Instance.config(jav, "Required Material 2", "FineWood:25", new ConfigDescription(_matDesc), true);
            _blackMetalMat3 = Plugin._Instance.config(jav, "Required Material 3", "LinenThread:5", new ConfigDescription(_matDesc), true);
        }

        private static void Bronze()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_bronze").Trim();
            // ShowRangeAsPercent = false appears only on entries capped at 100. It asks the
            // configuration manager window to show the slider as a plain number rather than a
            // percentage. The 1–50 and 1–200 ranges are bound without it.
            _bronzePierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 35.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);                                            
            _bronzeEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _bronzeCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _bronzeMat1 = Plugin._Instance.config(jav, "Required Material 1", "Bronze:5", new ConfigDescription(_matDesc), true);
            _bronzeMat2 = Plugin._Instance.config(jav, "Required Material 2", "Wood:25", new ConfigDescription(_matDesc), true);
            _bronzeMat3 = Plugin._Instance.config(jav, "Required Material 3", "DeerHide:5", new ConfigDescription(_matDesc), true);            
        }

        private static void Carapace()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_carapace").Trim();
            // Carapace has the highest default pierce damage, 115, which is why it uses the 1–200
            // range rather than 1–100.
            _carapacePierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 115.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 200)), true);
            _carapaceEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _carapaceCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _carapaceMat1 = Plugin._Instance.config(jav, "Required Material 1", "Carapace:5", new ConfigDescription(_matDesc), true);
            _carapaceMat2 = Plugin._Instance.config(jav, "Required Material 2", "YggdrasilWood:25", new ConfigDescription(_matDesc), true);
            _carapaceMat3 = Plugin._Instance.config(jav, "Required Material 3", "Mandible:5", new ConfigDescription(_matDesc), true);
        }

        private static void Chitin()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_chitin").Trim();
            _chitinPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 45.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);                                            
            _chitinEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _chitinCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _chitinMat1 = Plugin._Instance.config(jav, "Required Material 1", "Chitin:10", new ConfigDescription(_matDesc), true);
            _chitinMat2 = Plugin._Instance.config(jav, "Required Material 2", "FineWood:25", new ConfigDescription(_matDesc), true);
            _chitinMat3 = Plugin._Instance.config(jav, "Required Material 3", "LeatherScraps:10", new ConfigDescription(_matDesc), true);
        }

        private static void ElderBark()
        {
            // The token here is "ancientbark", while the fields, the method and the default
            // material use elder bark. A text search for one name will not find the other.
            string jav = Localization.instance.Localize("$bsj_javelin_ancientbark").Trim();
            _elderBarkPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 55.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);            
            _elderBarkEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _elderBarkCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            // This javelin takes Iron as its first material; the elder bark itself is Material 2,
            // with a count of 25.
            _elderBarkMat1 = Plugin._Instance.config(jav, "Required Material 1", "Iron:10", new ConfigDescription(_matDesc), true);
            _elderBarkMat2 = Plugin._Instance.config(jav, "Required Material 2", "ElderBark:25", new ConfigDescription(_matDesc), true);
            _elderBarkMat3 = Plugin._Instance.config(jav, "Required Material 3", "TrollHide:5", new ConfigDescription(_matDesc), true);
        }

        private static void Fire()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_fire").Trim();
            // Fire binds its elemental damage before its pierce damage. Both are capped at 1–50,
            // so the defaults give 12 fire plus 35 pierce.
            _fireFireDamage = Plugin._Instance.config(jav, "Fire Damage", 12.0f, new ConfigDescription("Base fire damage.", new AcceptableValueRange<float>(1, 50)), true);                        
            _firePierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 35.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 50)), true);                                    
            _fireEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _fireCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            // The first default material is the bronze javelin's prefab name, the same asset name
            // PrefabSetup loads. The fire javelin's default recipe therefore builds on the bronze
            // one.
            _fireMat1 = Plugin._Instance.config(jav, "Required Material 1", "BSJ_JavelinBronze:5", new ConfigDescription(_matDesc), true);
            _fireMat2 = Plugin._Instance.config(jav, "Required Material 2", "LeatherScraps:5", new ConfigDescription(_matDesc), true);
            _fireMat3 = Plugin._Instance.config(jav, "Required Material 3", "Resin:10", new ConfigDescription(_matDesc), true);
        }

        private static void Flint()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_flint").Trim();
            _flintPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 20.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 50)), true);                                            
            _flintEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _flintCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _flintMat1 = Plugin._Instance.config(jav, "Required Material 1", "Flint:5", new ConfigDescription(_matDesc), true);
            _flintMat2 = Plugin._Instance.config(jav, "Required Material 2", "Wood:25", new ConfigDescription(_matDesc), true);
            _flintMat3 = Plugin._Instance.config(jav, "Required Material 3", "LeatherScraps:10", new ConfigDescription(_matDesc), true);
        }

        private static void Frost()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_frost").Trim();
            // Frost caps its elemental damage at 50 but its pierce damage at 100. The defaults
            // give 20 frost plus 75 pierce.
            _frostFrostDamage = Plugin._Instance.config(jav, "Frost Damage", 20.0f, new ConfigDescription("Base frost damage.", new AcceptableValueRange<float>(1, 50)), true);                                            
            _frostPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 75.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);                        
            _frostEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _frostCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            // As with fire, the first default material is another javelin prefab, here the wolf
            // fang one, whose own default pierce damage of 75 equals frost's.
            _frostMat1 = Plugin._Instance.config(jav, "Required Material 1", "BSJ_JavelinWolfFang:5", new ConfigDescription(_matDesc), true);
            _frostMat2 = Plugin._Instance.config(jav, "Required Material 2", "WolfPelt:5", new ConfigDescription(_matDesc), true);
            _frostMat3 = Plugin._Instance.config(jav, "Required Material 3", "FreezeGland:10", new ConfigDescription(_matDesc), true);
        }

        private static void Poison()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_poison").Trim();
            // Poison follows the same order, elemental damage first. The defaults give 16 poison,
            // capped at 50, plus 55 pierce, capped at 100.
            _poisonPoisonDamage = Plugin._Instance.config(jav, "Poison Damage", 16.0f, new ConfigDescription("Base poison damage.", new AcceptableValueRange<float>(1, 50)), true);
            _poisonPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 55.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);                        
            _poisonEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _poisonCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            // "BSJ_JavelinElderbark" keeps the lowercase b of the asset name loaded in
            // PrefabSetup, unlike the ElderBark member names in this file.
            _poisonMat1 = Plugin._Instance.config(jav, "Required Material 1", "BSJ_JavelinElderbark:5", new ConfigDescription(_matDesc), true);
            _poisonMat2 = Plugin._Instance.config(jav, "Required Material 2", "Entrails:5", new ConfigDescription(_matDesc), true);
            _poisonMat3 = Plugin._Instance.config(jav, "Required Material 3", "Guck:10", new ConfigDescription(_matDesc), true);
        }

        private static void Stone()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_stone").Trim();
            // Stone's default of 16 sits in the 1–50 range used by the low-tier types: flint,
            // stone, wood and the fire javelin.
            _stonePierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 16.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 50)), true);                                    
            _stoneEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _stoneCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _stoneMat1 = Plugin._Instance.config(jav, "Required Material 1", "Stone:10", new ConfigDescription(_matDesc), true);
            _stoneMat2 = Plugin._Instance.config(jav, "Required Material 2", "Wood:25", new ConfigDescription(_matDesc), true);
            _stoneMat3 = Plugin._Instance.config(jav, "Required Material 3", "LeatherScraps:5", new ConfigDescription(_matDesc), true);
        }

        private static void WolfFang()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_wolffang").Trim();
            // Wolf fang needs Silver and ElderBark by default, and its 75 pierce is bound in the
            // 1–100 range.
            _wolfFangPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 75.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 100), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);                                              
            _wolfFangEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _wolfFangCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _wolfFangMat1 = Plugin._Instance.config(jav, "Required Material 1", "WolfFang:5", new ConfigDescription(_matDesc), true);
            _wolfFangMat2 = Plugin._Instance.config(jav, "Required Material 2", "ElderBark:25", new ConfigDescription(_matDesc), true);
            _wolfFangMat3 = Plugin._Instance.config(jav, "Required Material 3", "Silver:10", new ConfigDescription(_matDesc), true);
        }

        private static void Wood()
        {
            string jav = Localization.instance.Localize("$bsj_javelin_wood").Trim();
            // Wood has the lowest default pierce damage, 10, and the cheapest default recipe: 10
            // wood and 2 leather scraps.
            _woodPierceDamage = Plugin._Instance.config(jav, "Pierce Damage", 10.0f, new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(1, 50)), true);                                    
            _woodEnable = Plugin._Instance.config(jav, "Recipe", true, new ConfigDescription(_enableDesc), true);
            _woodCraftAmount = Plugin._Instance.config(jav, "Craft Amount", 5, new ConfigDescription(_amountDesc), true);
            _woodMat1 = Plugin._Instance.config(jav, "Required Material 1", "Wood:10", new ConfigDescription(_matDesc), true);
            _woodMat2 = Plugin._Instance.config(jav, "Required Material 2", "LeatherScraps:2", new ConfigDescription(_matDesc), true);
        }
    }
}
