// Small working replacement for the ItemManager library: items, recipes, upgrade costs, drops and prefabs reach the game through Harmony postfixes.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace ItemManager
{
    /// <summary>
    /// The library's CraftingTable has more stations than these, the workbench among them; this
    /// stub knows only the ones listed here.
    /// </summary>
    public enum CraftingTable
    {
        Disabled,
        Forge,
        ArtisanTable,
        MageTable,
        BlackForge
    }

    /// <summary>
    /// The library also names the game's traders here, while this stub offers only None.
    /// </summary>
    public enum Trader
    {
        None
    }

    public class Item
    {
        internal static readonly List<Item> _registeredItems = new();

        private static readonly Dictionary<CraftingTable, string> _stationPrefabs = new()
        {
            [CraftingTable.Forge] = "forge",
            [CraftingTable.ArtisanTable] = "piece_artisanstation",
            [CraftingTable.MageTable] = "piece_magetable",
            [CraftingTable.BlackForge] = "blackforge",
        };

        public readonly GameObject Prefab;
        public readonly LocalizeKey Name;
        public readonly LocalizeKey Description;
        public readonly CraftingStationList Crafting = new();
        /// <summary>
        /// The craft cost.
        /// </summary>
        public readonly RequiredResourceList RequiredItems = new();
        /// <summary>
        /// Each entry is charged only when upgrading to its quality level.
        /// </summary>
        public readonly RequiredResourceList RequiredUpgradeItems = new();
        public readonly DropTargets DropsFrom = new();
        public readonly Trade Trade = new();
        public int CraftAmount = 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PrefabManager.RegisterPrefab(PrefabManager.LoadBundle(Assembly.GetCallingAssembly(), assetBundleFileName, folderName), prefabName)!;
            // The placeholder prefab is blank: the item gets the game's ItemDrop that its art would carry.
            ItemDrop.ItemData.SharedData shared = Prefab.AddComponent<ItemDrop>().m_itemData.m_shared;
            shared.m_name = "$item_" + prefabName;
            shared.m_description = "$itemdesc_" + prefabName;
            Name = new("item_" + prefabName);
            Description = new("itemdesc_" + prefabName);
            _registeredItems.Add(this);
        }

        internal IEnumerable<Recipe> Recipes()
        {
            foreach ((CraftingTable table, int level) in Crafting.Stations)
            {
                yield return new()
                {
                    m_item = Prefab.GetComponent<ItemDrop>()!,
                    m_amount = CraftAmount,
                    m_enabled = table != CraftingTable.Disabled,
                    m_craftingStation = _stationPrefabs.TryGetValue(table, out string? station)
                        ? ZNetScene.instance.GetPrefab(station)!.GetComponent<CraftingStation>()
                        : null,
                    m_minStationLevel = level,
                    m_resources = Requirements(RequiredItems, upgrade: false).Concat(Requirements(RequiredUpgradeItems, upgrade: true)).ToArray(),
                };
            }
        }

        private static IEnumerable<Piece.Requirement> Requirements(RequiredResourceList resources, bool upgrade)
        {
            foreach ((string itemName, int amount, int quality) in resources.Requirements)
            {
                if (ObjectDB.instance.GetItemPrefab(itemName)?.GetComponent<ItemDrop>() is not { } resource)
                {
                    PrefabManager._logger.LogWarning($"The required item '{itemName}' does not exist.");
                    continue;
                }
                Piece.Requirement requirement = new()
                {
                    m_resItem = resource,
                    m_amount = upgrade ? 0 : amount,
                    m_amountPerLevel = upgrade ? amount : 0,
                };
                if (upgrade) GamePatches._upgradeQualities.Add(requirement, quality);
                yield return requirement;
            }
        }
    }

    public class LocalizeKey
    {
        private readonly string _key;

        public LocalizeKey(string key)
        {
            _key = key;
        }

        /// <summary>
        /// The English text is the word for the key, unless a language file already gave one.
        /// </summary>
        public void English(string text)
        {
            if (Localization.instance.Localize("$" + _key) == "$" + _key) Localization.instance.AddWord(_key, text);
        }
    }

    public class CraftingStationList
    {
        internal readonly List<(CraftingTable Table, int Level)> Stations = new();

        public void Add(CraftingTable table, int level) => Stations.Add((table, level));
    }

    public class RequiredResourceList
    {
        internal readonly List<(string ItemName, int Amount, int Quality)> Requirements = new();

        public void Add(string itemName, int amount, int quality = 0) => Requirements.Add((itemName, amount, quality));
    }

    public class DropTargets
    {
        internal readonly List<(string Creature, float Chance, int Min, int Max)> Drops = new();

        public void Add(string creatureName, float chance, int min = 1, int max = 1) => Drops.Add((creatureName, chance, min, max));
    }

    /// <summary>
    /// Only a trader other than None would stock the item.
    /// </summary>
    public class Trade
    {
        /// <summary>
        /// Nothing in this stub reads Trade's fields, so no trader ever stocks the item; the
        /// library adds an item with a trader to that trader's goods.
        /// </summary>
        public Trader Trader;
        public uint Price;
        public uint Stack;
        public string? RequiredGlobalKey;
    }

    public static class PrefabManager
    {
        internal static readonly ManualLogSource _logger = BepInEx.Logging.Logger.CreateLogSource("ItemManager");
        internal static readonly List<GameObject> _registeredPrefabs = new();
        private static readonly Dictionary<string, AssetBundle> _bundles = new();

        static PrefabManager()
        {
            new Harmony("ItemManager").PatchAll(typeof(GamePatches).Assembly);
        }

        /// <summary>
        /// Loads the calling plugin's embedded resource "folderName.assetBundleFileName", once per file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets") =>
            LoadBundle(Assembly.GetCallingAssembly(), assetBundleFileName, folderName);

        internal static AssetBundle LoadBundle(Assembly plugin, string assetBundleFileName, string folderName)
        {
            if (!_bundles.TryGetValue(assetBundleFileName, out AssetBundle? bundle))
            {
                string resourceName = plugin.GetManifestResourceNames().Single(name => name.EndsWith($"{folderName}.{assetBundleFileName}"));
                using Stream stream = plugin.GetManifestResourceStream(resourceName)!;
                _bundles[assetBundleFileName] = bundle = AssetBundle.LoadFromStream(stream);
            }
            return bundle;
        }

        /// <summary>
        /// The bundle's prefab, which joins the game when it starts; a name the bundle lacks is
        /// logged and registers nothing.
        /// </summary>
        public static GameObject? RegisterPrefab(AssetBundle assets, string prefabName)
        {
            if (assets.LoadAsset<GameObject>(prefabName) is not { } prefab)
            {
                _logger.LogError($"The prefab '{prefabName}' does not exist in the asset bundle.");
                return null;
            }
            _registeredPrefabs.Add(prefab);
            return prefab;
        }
    }

    [HarmonyPatch]
    internal static class GamePatches
    {
        /// <summary>
        /// The quality level that each upgrade requirement is charged at.
        /// </summary>
        internal static readonly Dictionary<Piece.Requirement, int> _upgradeQualities = new();

        [HarmonyPostfix, HarmonyPatch(typeof(ZNetScene), "Awake")]
        private static void AddPrefabsAndDrops(ZNetScene __instance)
        {
            __instance.m_prefabs.AddRange(PrefabManager._registeredPrefabs);
            foreach (Item item in Item._registeredItems)
            {
                foreach ((string creature, float chance, int min, int max) in item.DropsFrom.Drops)
                {
                    __instance.GetPrefab(creature)!.GetComponent<CharacterDrop>()!.m_drops.Add(new()
                        { m_prefab = item.Prefab, m_chance = chance, m_amountMin = min, m_amountMax = max });
                }
            }
        }

        [HarmonyPostfix, HarmonyPatch(typeof(ObjectDB), "Awake")]
        private static void AddItemsAndRecipes(ObjectDB __instance)
        {
            foreach (Item item in Item._registeredItems)
            {
                if (!__instance.m_items.Contains(item.Prefab)) __instance.m_items.Add(item.Prefab);
            }
            __instance.m_recipes.AddRange(Item._registeredItems.SelectMany(item => item.Recipes()));
        }

        /// <summary>
        /// Each upgrade level's list stands on its own: a requirement costs its amount at its own
        /// quality level and nothing at the others.
        /// </summary>
        [HarmonyPostfix, HarmonyPatch(typeof(Piece.Requirement), nameof(Piece.Requirement.GetAmount))]
        private static void ChargeAtItsQuality(Piece.Requirement __instance, int qualityLevel, ref int __result)
        {
            if (_upgradeQualities.TryGetValue(__instance, out int quality))
            {
                __result = qualityLevel == quality ? __instance.m_amountPerLevel : 0;
            }
        }
    }
}
