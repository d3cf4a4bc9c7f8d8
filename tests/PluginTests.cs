/*
 * Starts the plugin and the game once, through a shared fixture, and checks what that start leaves
 * behind: the cfg rewritten by Awake, localized names, recipes and upgrade costs, creature drops,
 * registered prefabs and logged errors. StartedGame sends console output to an in-memory log,
 * which tests read to find messages from the plugin, including ones written on other threads.
 * Every test in PluginTests gets the same StartedGame, so the plugin, its config entry and the cfg
 * file are shared between tests. The reload and destroy tests change that shared state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BepInEx;
using BepInEx.Configuration;
using ItemManager;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Toggle = AscendedArsenal.AscendedArsenalPlugin.Toggle;

namespace AscendedArsenal.Tests
{
    /// <summary>
    /// Starts the plugin and the game once, as the example does, in a temporary game folder with
    /// German selected, a user's language file that names one item and a cfg with a bad value.
    /// </summary>
    public sealed class StartedGame
    {
        /// <summary>
        /// Collects all console output. It is read only through Log, under the same lock the writer
        /// uses.
        /// </summary>
        private readonly StringWriter _log = new();
        private readonly TextWriter _synchronizedLog;

        public StartedGame()
        {
            // Writes go through this wrapper, which guards the buffer against writes coming from
            // several threads at once.
            _synchronizedLog = TextWriter.Synchronized(_log);
            Console.SetOut(_synchronizedLog);
            Paths.GameRootPath = Directory.CreateTempSubdirectory().FullName;
            string plugins = Directory.CreateDirectory(Path.Combine(Paths.BepInExRootPath, "plugins")).FullName;
            // Gives a German name only to item_DraronoSword; the language-file test checks that
            // this item's description keeps its English text.
            File.WriteAllText(Path.Combine(plugins, "AscendedArsenal.German.yml"), "item_DraronoSword: Avrinn, die erste Klinge\n");
            // The language is chosen before the plugin is created.
            Localization.instance.SetLanguage("German");
            // A cfg left from an earlier game, holding a value that is no Toggle.
            Directory.CreateDirectory(Paths.ConfigPath);
            // "Yes" is not a Toggle value; the cfg test expects Awake to write "On" in its place.
            File.WriteAllText(CfgPath, "[1 - General]\nLock Configuration = Yes\n");
            // Any exception from the start is stored rather than thrown, so the constructor still
            // completes. Start_AwakeRunsToItsEnd then asserts that no exception was stored.
            StartError = Record.Exception(() =>
            {
                Plugin = new GameObject("BepInEx_Manager").AddComponent<AscendedArsenalPlugin>();
                // Read before ZNetScene and ObjectDB exist, so this is the cfg exactly as Awake
                // left it.
                CfgAfterAwake = File.ReadAllText(CfgPath);
                // Both are created after the plugin. The recipe, drop and prefab tests read their
                // instances.
                new GameObject("_NetScene").AddComponent<ZNetScene>();
                new GameObject("_GameMain").AddComponent<ObjectDB>();
            });
        }

        public Exception? StartError { get; }
        public AscendedArsenalPlugin Plugin { get; private set; } = null!;
        public string CfgAfterAwake { get; private set; } = "";
        public string CfgPath => Path.Combine(Paths.ConfigPath, "drarono.AscendedArsenal.cfg");

        /// <summary>
        /// Reads the private static field by reflection. If the field is renamed, GetField returns
        /// null and this throws.
        /// </summary>
        public ConfigEntry<Toggle> LockEntry => (ConfigEntry<Toggle>)typeof(AscendedArsenalPlugin)
            .GetField("_serverConfigLocked", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;

        public string Log
        {
            get
            {
                // Locks the same wrapper the writes go through, so the snapshot never overlaps a
                // write.
                lock (_synchronizedLog) return _log.ToString();
            }
        }
    }

    /// <summary>
    /// The fixture is built once for the whole class and shared by all its tests.
    /// </summary>
    public class PluginTests : IClassFixture<StartedGame>
    {
        private readonly StartedGame _game;

        public PluginTests(StartedGame game)
        {
            _game = game;
        }

        [Fact]
        public void Start_AwakeRunsToItsEnd()
        {
            Assert.Null(_game.StartError);
        }

        [Fact]
        public void Cfg_AfterAwake_HoldsTheSyncedLockEntry_AtItsDefaultInPlaceOfABadValue()
        {
            Assert.Contains("[1 - General]", _game.CfgAfterAwake);
            Assert.Contains("Lock Configuration = On", _game.CfgAfterAwake);
            Assert.Contains("## If on, the configuration is locked and can be changed by server admins only. [Synced with Server]", _game.CfgAfterAwake);
        }

        [Fact]
        public void LiveReload_SetsTheEntry_ButNotFromABadOrDeletedCfg()
        {
            ConfigEntry<Toggle> entry = _game.LockEntry;
            // The watcher must outlive a collection.
            GC.Collect();
            // Lets any finalizers left from the collection run before the cfg changes.
            GC.WaitForPendingFinalizers();
            File.WriteAllText(_game.CfgPath, "[1 - General]\nLock Configuration = Off\n");
            // The reload happens asynchronously, so the test polls for up to ten seconds.
            Assert.True(WaitUntil(() => entry.Value == Toggle.Off));

            // The last line has no "=", which makes the whole file invalid. The entry must keep
            // Off and an error must be logged.
            File.WriteAllText(_game.CfgPath, "[1 - General]\nLock Configuration = On\nLock Configuration On\n");
            Assert.True(WaitUntil(() => _game.Log.Contains("There was an issue loading your drarono.AscendedArsenal.cfg")));
            Assert.Contains("Please check your config entries for spelling and format!", _game.Log);
            Assert.Equal(Toggle.Off, entry.Value);

            // Gives any messages still pending from the bad file time to reach the log before the
            // snapshot is taken.
            Thread.Sleep(500);
            string log = _game.Log;
            // Moving the file away removes it from the watched path. After a second, the log must
            // be exactly as it was, meaning nothing was reported.
            File.Move(_game.CfgPath, _game.CfgPath + ".old");
            Thread.Sleep(1000);
            Assert.Equal(log, _game.Log);
            File.Delete(_game.CfgPath + ".old");
        }

        [Fact]
        public void Destroy_SavesTheEntrysValue()
        {
            ConfigEntry<Toggle> entry = _game.LockEntry;
            // Flips the value so the saved text differs from the previous state. For example, On
            // becomes Off, and the cfg must then read "Lock Configuration = Off".
            entry.Value = entry.Value == Toggle.On ? Toggle.Off : Toggle.On;
            // The file is read right after this call, with no wait in between.
            Object.Destroy(_game.Plugin);
            Assert.Contains($"Lock Configuration = {entry.Value}", File.ReadAllText(_game.CfgPath));
        }

        [Fact]
        public void Names_LocalizeToThePluginsEnglishText()
        {
            ItemDrop.ItemData.SharedData item = Shared("DraronoSwordTranscended");
            Assert.Equal("Transcendent Avrinn", Localization.instance.Localize(item.m_name));
            Assert.Equal("My sword, my life, all I stand for, my killing blade, absolute and infallible, mine, and mine alone. -Drarono",
                Localization.instance.Localize(item.m_description));
        }

        [Fact]
        public void LanguageFile_NamesItsItem_TheRestKeepsItsEnglishText()
        {
            ItemDrop.ItemData.SharedData item = Shared("DraronoSword");
            Assert.Equal("Avrinn, die erste Klinge", Localization.instance.Localize(item.m_name));
            Assert.Equal("My very first blade, ornate and elegant. -Drarono", Localization.instance.Localize(item.m_description));
        }

        [Fact]
        public void Recipes_OnePerCraftingEntry_AtItsStationWithItsCostAndAmount()
        {
            // 44 recipes are expected in total, one per crafting entry.
            Assert.Equal(44, ObjectDB.instance.m_recipes.Count);
            Recipe daveblade = RecipeOf("Daveblade");
            Assert.Equal(("forge", 1, true), (daveblade.m_craftingStation?.gameObject.name, daveblade.m_minStationLevel, daveblade.m_enabled));
            Assert.Equal("DaveRelic 1, TrophyEikthyr 1", Cost(daveblade, 1));
            Recipe bolts = RecipeOf("RavalonGunboltT2_CL");
            Assert.Equal(("piece_artisanstation", 100), (bolts.m_craftingStation?.gameObject.name, bolts.m_amount));
            Recipe sword = RecipeOf("DraronoSword");
            // The sword's recipe is disabled and has no station, yet the upgrade test still finds
            // its quality-3 costs.
            Assert.False(sword.m_enabled);
            Assert.Null(sword.m_craftingStation);
        }

        [Fact]
        public void Upgrades_EachQualityChargesOnlyItsOwnList()
        {
            Assert.Equal("TrophyBonemass 1, Iron 20, Root 20, WolfClaw 20", Cost(RecipeOf("DraronoSword"), 3));
            Recipe nyphrion = RecipeOf("Nyphrion_CL");
            Assert.Equal("TrophyBonemass 1, Chain 5, Entrails 30, Silver 20", Cost(nyphrion, 3));
            Assert.Equal("TrophyDragonQueen 1, Silver 20, LinenThread 20, Barley 50", Cost(nyphrion, 4));
        }

        [Fact]
        public void Drops_JoinTheirCreatures()
        {
            CharacterDrop.Drop[] eikthyr = Drops("Eikthyr");
            Assert.Equal(10, eikthyr.Length);
            Assert.All(eikthyr, drop => Assert.Equal((0.2f, 1, 1), (drop.m_chance, drop.m_amountMin, drop.m_amountMax)));
            Assert.Equal(("DaveRelic", 0.01f), Drops("Boar").Select(drop => (drop.m_prefab.name, drop.m_chance)).Single());
            Assert.Equal(("MysticBar_CL", 1f, 1, 3), Drops("GoblinKing").Select(drop => (drop.m_prefab.name, drop.m_chance, drop.m_amountMin, drop.m_amountMax)).Single());
            Assert.Equal(("DraronoRelic", 0f), Drops("Charred_Melee_Dyrnwyn").Select(drop => (drop.m_prefab.name, drop.m_chance)).Single());
        }

        [Fact]
        public void Prefabs_TheEffectsAndItemsJoinTheGameUnderTheirExactNames()
        {
            List<GameObject> prefabs = ZNetScene.instance.m_prefabs;
            // Counts prefabs that are not items, creatures or stations, which covers the effects
            // among others.
            Assert.Equal(176, prefabs.Count(prefab => prefab.GetComponent<ItemDrop>() == null
                && prefab.GetComponent<CharacterDrop>() == null && prefab.GetComponent<CraftingStation>() == null));
            // Counts only items whose shared name uses the "$item_" token.
            Assert.Equal(58, prefabs.Count(prefab => prefab.GetComponent<ItemDrop>()?.m_itemData.m_shared.m_name.StartsWith("$item_") == true));
            Assert.All(new[] { "Molten Shards", "Ravlon_BreakingBoom", "Ziralux_Adrenaliine" }, name => Assert.NotNull(ZNetScene.instance.GetPrefab(name)));
        }

        [Fact]
        public void MissingRequiredItem_IsLeftOutAndLogged()
        {
            // GoldenCarapace_CE is absent from this cost, while the other requirements at quality
            // 3 remain.
            Assert.Equal("MysticBar_CL 2, Eitr 20, Silver 20", Cost(RecipeOf("DavebladeGrand"), 3));
            Assert.Contains("The required item 'GoldenCarapace_CE' does not exist.", _game.Log);
        }

        [Fact]
        public void MissingPrefab_RegistersNothingAndIsLogged()
        {
            // Asks for a prefab name that the bundle does not contain. Registration must return
            // null.
            Assert.Null(PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_Missing"));
            Assert.Contains("Avrinn_Missing", _game.Log);
        }

        private static ItemDrop.ItemData.SharedData Shared(string prefab) =>
            ObjectDB.instance.GetItemPrefab(prefab)!.GetComponent<ItemDrop>()!.m_itemData.m_shared;

        /// <summary>
        /// Single throws if no recipe, or more than one, makes the prefab.
        /// </summary>
        private static Recipe RecipeOf(string prefab) => ObjectDB.instance.m_recipes.Single(recipe => recipe.m_item.gameObject.name == prefab);

        /// <summary>
        /// Builds "name amount" pairs in m_resources order, leaving out any requirement that costs
        /// nothing at this quality.
        /// </summary>
        private static string Cost(Recipe recipe, int quality) => string.Join(", ", recipe.m_resources
            .Where(requirement => requirement.GetAmount(quality) > 0)
            .Select(requirement => $"{requirement.m_resItem.gameObject.name} {requirement.GetAmount(quality)}"));

        /// <summary>
        /// Copies the creature's drop list into an array.
        /// </summary>
        private static CharacterDrop.Drop[] Drops(string creature) =>
            ZNetScene.instance.GetPrefab(creature)!.GetComponent<CharacterDrop>()!.m_drops.ToArray();

        /// <summary>
        /// Checks the condition every 50 ms for up to ten seconds.
        /// </summary>
        private static bool WaitUntil(Func<bool> condition)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!condition() && waited.Elapsed < TimeSpan.FromSeconds(10)) Thread.Sleep(50);
            // Checks once more after the loop, so a condition that turns true right at the
            // deadline still counts.
            return condition();
        }
    }
}
