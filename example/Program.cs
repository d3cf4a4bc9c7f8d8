// The start: does BepInEx's and the game's part around the plugin, as they do in the game.
// Usage: dotnet run --project example -- GAMEFOLDER [LANGUAGE]
using System;
using System.IO;
using System.Linq;
using AscendedArsenal;
using BepInEx;
using UnityEngine;
using Object = UnityEngine.Object;

Paths.GameRootPath = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
Localization.instance.SetLanguage(args.Length > 1 ? args[1] : "English");

// BepInEx loads the plugin, then the game starts around it.
AscendedArsenalPlugin plugin = new GameObject("BepInEx_Manager").AddComponent<AscendedArsenalPlugin>();
new GameObject("_NetScene").AddComponent<ZNetScene>();
new GameObject("_GameMain").AddComponent<ObjectDB>();

foreach (Recipe recipe in ObjectDB.instance.m_recipes)
{
    string station = recipe.m_enabled ? $"{recipe.m_craftingStation!.gameObject.name} level {recipe.m_minStationLevel}" : "disabled";
    Console.WriteLine($"{Localization.instance.Localize(recipe.m_item.m_itemData.m_shared.m_name)} ({recipe.m_item.gameObject.name}): {station}, makes {recipe.m_amount}");
    Console.WriteLine($"    craft: {Cost(recipe, 1)}");
    for (int quality = 2; Cost(recipe, quality) is { Length: > 0 } cost; quality++)
    {
        Console.WriteLine($"    quality {quality}: {cost}");
    }
}
foreach (CharacterDrop creature in ZNetScene.instance.m_prefabs.Select(prefab => prefab.GetComponent<CharacterDrop>()).OfType<CharacterDrop>())
{
    Console.WriteLine($"{creature.gameObject.name} drops: " + string.Join(", ", creature.m_drops.Select(drop =>
        $"{drop.m_prefab.name} at {drop.m_chance}, {drop.m_amountMin} to {drop.m_amountMax}")));
}
// The game's own prefabs carry its components, and its items no name; the plugin's effects carry nothing.
int added = ZNetScene.instance.m_prefabs.Count(prefab => prefab.GetComponent<CharacterDrop>() == null
    && prefab.GetComponent<CraftingStation>() == null && prefab.GetComponent<ItemDrop>()?.m_itemData.m_shared.m_name != "");
Console.WriteLine($"The plugin added {added} prefabs to the game.");

// Runs until standard input closes; edits to the cfg are reloaded meanwhile.
Console.In.ReadToEnd();
Object.Destroy(plugin);

static string Cost(Recipe recipe, int quality) => string.Join(", ", recipe.m_resources.Where(requirement => requirement.GetAmount(quality) > 0)
    .Select(requirement => $"{requirement.m_resItem.gameObject.name} {requirement.GetAmount(quality)}"));
