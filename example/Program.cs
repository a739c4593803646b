/*
 * Starts the host as the game would, then prints the settings file path, each javelin's damages,
 * stack size and bow draw, each recipe with its station and ingredients, and counts of the mod's
 * prefabs.
 */
using System;
using System.Linq;
using Javelins;
using Javelins.Example;
using UnityEngine;

// The plugin wakes and patches before the scene and item database wake, so their Awake postfixes
// add the mod's prefabs and recipes.
Host.Start();

Console.WriteLine($"Settings file: {Plugin._Instance.Config.ConfigFilePath}");

Console.WriteLine();
Console.WriteLine("Javelins:");
foreach (GameObject prefab in ObjectDB.instance.m_items.Where(item => item.name.StartsWith("BSJ_Javelin")))
{
    ItemDrop.ItemData.SharedData shared = prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
    Console.WriteLine($"  {prefab.name}: pierce {shared.m_damages.m_pierce}, fire {shared.m_damages.m_fire}, frost {shared.m_damages.m_frost}, poison {shared.m_damages.m_poison}; stack {shared.m_maxStackSize}; bow draw {shared.m_attack.m_bowDraw}");
}

Console.WriteLine();
Console.WriteLine("Recipes:");
foreach (Recipe recipe in ObjectDB.instance.m_recipes)
{
    string ingredients = string.Join(", ", recipe.m_resources.Select(requirement => $"{requirement.m_resItem.name} x{requirement.m_amount}"));
    Console.WriteLine($"  {recipe.name}: {recipe.m_amount} x {recipe.m_item.name}, enabled {recipe.m_enabled}, at {recipe.m_craftingStation.name}; needs {ingredients}");
}

Console.WriteLine();
int javelins = ZNetScene.instance.m_prefabs.Count(prefab => prefab.name.StartsWith("BSJ_Javelin"));
// StartsWith is case-sensitive, so the "BSJ_Javelin" prefabs fall only in the first count and the
// lower-case "bsj_" effects only in the second.
int effects = ZNetScene.instance.m_prefabs.Count(prefab => prefab.name.StartsWith("bsj_"));
Console.WriteLine($"Network scene: {javelins} javelin prefabs and {effects} effect prefabs of the mod");
