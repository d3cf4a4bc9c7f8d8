/*
 * Registers all of the mod's game content in one pass when BepInEx loads the plugin, and keeps its
 * configuration in step with the file on disk and with a server. Awake binds the lock toggle
 * through the config helper and hands it to the shared ConfigSync. It then builds each weapon,
 * ascended form, cosmetic, relic and ammo item from one asset bundle with ItemManager's Item type,
 * setting each item's name, recipe, upgrade tiers, trade block and drops. Next it registers the
 * effect and sound prefabs from the same bundle, applies this assembly's Harmony patches and,
 * last, starts a file watcher. Recipes refer to other items only by prefab-name strings, so
 * renaming a prefab means editing every recipe that names it. After startup the watcher reloads
 * the config on the main thread whenever the file changes, and OnDestroy saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using ItemManager;
using ServerSync;
using UnityEngine;
using BepInEx.Logging;
using HarmonyLib;
using JetBrains.Annotations;

namespace AscendedArsenal
{
    /// <summary>
    /// BepInEx reads the plugin's identity from these three constants. The same GUID also names the
    /// Harmony instance, the ConfigSync hub and the default config file. Editing Author or ModName
    /// therefore changes all of them at once, and values saved under the old file name would no
    /// longer be loaded.
    /// </summary>
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class AscendedArsenalPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Harmony instance owned by this plugin and tagged with the GUID. The PatchAll call at the
        /// end of Awake applies the assembly's patches through it, so every patch this plugin adds
        /// carries that one ID.
        /// </summary>
        private readonly Harmony _harmony = new Harmony(ModGUID);
        
        /// <summary>
        /// Besides forming the GUID, this is the name of the log source and the display name given
        /// to the sync hub.
        /// </summary>
        internal const string ModName = "AscendedArsenal";
        /// <summary>
        /// Given to ConfigSync as both the current and the minimum required version, so a peer that
        /// reports an older version string than this one is refused when it connects. Raising this
        /// one constant raises both values together.
        /// </summary>
        internal const string ModVersion = "1.2.1";
        /// <summary>
        /// First half of the GUID. Changing it changes the GUID, and with it the config file name
        /// and the sync identifier.
        /// </summary>
        internal const string Author = "drarono";
        /// <summary>
        /// Author, a dot and ModName, in that order. Harmony, BepInEx and ServerSync all key on
        /// this one string, so two peers share synced settings only when their strings match
        /// exactly.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// Bare file name, the GUID plus ".cfg", which is the file BepInEx gives this plugin's
        /// Config by default. The watcher uses it as its filter, and the reload error message
        /// prints it.
        /// </summary>
        private static string ConfigFileName = ModGUID + ".cfg";
        /// <summary>
        /// Full path checked before each reload, for example the config folder, a separator and
        /// "drarono.AscendedArsenal.cfg".
        /// </summary>
        private static string ConfigFileFullPath = BepInEx.Paths.ConfigPath + Path.DirectorySeparatorChar + ConfigFileName;
        internal static string ConnectionError = "";

        /// <summary>
        /// A static field, so one log source named after the mod serves the whole plugin;
        /// ReadConfigValues writes its debug and error lines here.
        /// </summary>
        public static readonly ManualLogSource AscendedArsenalLogger =
            BepInEx.Logging.Logger.CreateLogSource(ModName);

        /// <summary>
        /// Single static sync hub for the plugin. Each entry made through config is added to it,
        /// and Awake adds the lock toggle as its locking entry. Because both version fields are
        /// ModVersion, a client and a server connect only when each meets that minimum.
        /// </summary>
        private static readonly ConfigSync ConfigSync = new(ModGUID)
            { DisplayName = ModName, CurrentVersion = ModVersion, MinimumRequiredVersion = ModVersion };
        
        /// <summary>
        /// Used as a config value type so the file and any settings UI show the words On and Off
        /// rather than true and false.
        /// </summary>
        public enum Toggle
        {
            /// <summary>
            /// The explicit numbers pin On to 1 and Off to 0, so a cast to int keeps its meaning
            /// even if the members are reordered.
            /// </summary>
            On = 1,
            Off = 0
        }

        /// <summary>
        /// Holder for display hints that the BepInEx configuration manager reads by reflection when
        /// an instance is passed among a config entry's tags. The fields are matched by name, so
        /// they must keep these exact names. A field left null leaves that part of the display at
        /// the manager's default.
        /// </summary>
        private class ConfigurationManagerAttributes
        {
            /// <summary>
            /// Position within the entry's category; the manager lists higher numbers first.
            /// UsedImplicitly tells JetBrains analysers that these fields are read by reflection,
            /// so they are not flagged as never assigned.
            /// </summary>
            [UsedImplicitly] public int? Order;
            /// <summary>
            /// False hides the entry from the manager's list, while the entry still loads from and
            /// saves to the file as normal.
            /// </summary>
            [UsedImplicitly] public bool? Browsable;
            /// <summary>
            /// Overrides the section name under which the manager groups the entry in its list.
            /// </summary>
            [UsedImplicitly] public string? Category;
            /// <summary>
            /// Replaces the manager's default editor for this entry with the given callback, which
            /// receives the entry being drawn.
            /// </summary>
            [UsedImplicitly] public Action<ConfigEntryBase>? CustomDrawer;
        }
        
        /**
         * Awake method is only called once when the game starts.
         */
        public void Awake()
        {
            // Load the localization strings from our language files.
            LocalizationManager.Localizer.Load();
            // Initialize the configuration settings for the mod.
            _serverConfigLocked = config("1 - General", "Lock Configuration", Toggle.On,
                "If on, the configuration is locked and can be changed by server admins only.");
            
            // Ensuring we sync our configuration settings from server to all clients.
            _ = ConfigSync.AddLockingConfigEntry(_serverConfigLocked);

            // Create our prefab attributes for the as we would normally any item, except with more recipe arguments.
            var DraronoSword = new Item("legendaryweapons", "DraronoSword", "assets");
            // The constructor above takes the bundle file name, the prefab name inside it and the
            // folder holding the bundle. The prefab name is also the item ID other recipes use, as
            // the Transcendent recipe does with "DraronoSword". Renaming it in one place breaks
            // the other.
            DraronoSword.Name.English("Avrinn");
            // Names and descriptions are given in English only. Every item below follows the same
            // order: name, description, station, ingredients, upgrade tiers, craft amount and the
            // trade block. Adding a new item is simplest by copying one whole block and changing
            // its strings.
            DraronoSword.Description.English("My very first blade, ornate and elegant. -Drarono");
            // CraftingTable.Disabled keeps this recipe off every crafting station. Transcendent
            // Avrinn and the Ardent Crown use the same setting, while most other base weapons are
            // crafted at the Forge, level 1.
            DraronoSword.Crafting.Add(CraftingTable.Disabled, 1); 
            // Ingredients are prefab names passed as strings. This lets the line name the Core
            // relic whose Item is built near the end of Awake, but a misspelled name still
            // compiles and only shows up in game.
            DraronoSword.RequiredItems.Add("DraronoRelic", 1); 
            // Every upgradeable base item in this method asks for one TrophyEikthyr in its first
            // craft, next to its relic or, for the Defender, its plain materials.
            DraronoSword.RequiredItems.Add("TrophyEikthyr", 1); 
            // The third argument is the quality level this cost belongs to, as the Tier comments
            // show elsewhere. Reaching quality 2 costs TrophyTheElder 1, Bronze 20, BjornHide 20
            // and Chain 5, and none of the items listed for qualities 3 to 5.
            DraronoSword.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2);
            DraronoSword.RequiredUpgradeItems.Add("Bronze", 20, 2);
            DraronoSword.RequiredUpgradeItems.Add("BjornHide", 20, 2);
            DraronoSword.RequiredUpgradeItems.Add("Chain", 5, 2);
            // The quality 3 costs start here. Taking the sword from quality 1 to 3 spends both
            // lists in turn, for example Bronze 20 on the first step and Iron 20 on the second.
            DraronoSword.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3);
            DraronoSword.RequiredUpgradeItems.Add("Iron", 20, 3);
            DraronoSword.RequiredUpgradeItems.Add("Root", 20, 3);
            DraronoSword.RequiredUpgradeItems.Add("WolfClaw", 20, 3); 
            // Each tier opens with one boss trophy: TheElder at 2, Bonemass at 3, DragonQueen at 4
            // and GoblinKing at 5. Most of the base weapons below climb the same trophy ladder.
            DraronoSword.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4);
            DraronoSword.RequiredUpgradeItems.Add("Silver", 20, 4);
            DraronoSword.RequiredUpgradeItems.Add("JuteRed", 20, 4);
            DraronoSword.RequiredUpgradeItems.Add("LoxPelt", 20, 4);

            // Tier 5 Avrinn
            DraronoSword.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5);
            // BlackMetal 25 appears only at quality 5 and is the largest single amount on this
            // sword's upgrade list.
            DraronoSword.RequiredUpgradeItems.Add("BlackMetal", 25, 5);
            DraronoSword.RequiredUpgradeItems.Add("GoblinTotem", 5, 5);
            DraronoSword.RequiredUpgradeItems.Add("Mandible", 10, 5); 
            // One sword per craft. The ammo items near the end are the only ones in this method
            // that yield more, 50 or 100 per craft.
            DraronoSword.CraftAmount = 1;
            DraronoSword.Trade.Price = 0;
            DraronoSword.Trade.Stack = 0;
            // The global key is a world-progress key name in the game's own format. Like the rest
            // of the trade block, it sits next to the Trader.None on the next line.
            DraronoSword.Trade.RequiredGlobalKey = "defeated_bonemass";
            // With Trader.None no trader is selected, so the price, stack and key above are not
            // tied to any trader. Every item in this method repeats this same four-line trade
            // block unchanged.
            DraronoSword.Trade.Trader = Trader.None; 

            //Transcended Avrinn creation
            var DraronoSwordTranscended = new Item("legendaryweapons", "DraronoSwordTranscended", "assets");
            // The ascended forms keep the base item's role as an ingredient. This recipe consumes
            // one Avrinn together with the rune and the materials listed below.
            DraronoSwordTranscended.Name.English("Transcendent Avrinn");
            DraronoSwordTranscended.Description.English("My sword, my life, all I stand for, my killing blade, absolute and infallible, mine, and mine alone. -Drarono");
            // Disabled again, here with station level 5 given as the second argument.
            DraronoSwordTranscended.Crafting.Add(CraftingTable.Disabled, 5);
            // The base sword, named by its prefab, is the first ingredient, so a Transcendent
            // Avrinn can only come from an existing Avrinn. The trailing 0 is the quality argument
            // written out, unlike on the next line.
            DraronoSwordTranscended.RequiredItems.Add("DraronoSword", 1, 0); 
            // AscensionRune_CL becomes an item further down, with a SeekerQueen drop of 1 to 3 at
            // chance 1. Every ascended recipe in this method asks for exactly one, and the Grand
            // blade takes one as an upgrade cost.
            DraronoSwordTranscended.RequiredItems.Add("AscensionRune_CL", 1); 
            DraronoSwordTranscended.RequiredItems.Add("GemstoneRed", 3);
            // MorgenHeart 5 completes the cost together with GemstoneRed 3. MorgenHeart also
            // appears in Infernal Ignavius (3), in the Grand blade's quality 5 step (3) and in the
            // tier 3 arrows (1).
            DraronoSwordTranscended.RequiredItems.Add("MorgenHeart", 5); 
            DraronoSwordTranscended.CraftAmount = 1;
            DraronoSwordTranscended.Trade.Price = 0;
            DraronoSwordTranscended.Trade.Stack = 0;
            DraronoSwordTranscended.Trade.RequiredGlobalKey = "defeated_bonemass";
            DraronoSwordTranscended.Trade.Trader = Trader.None; 
            
            // Upgradeable Daveblade
            var Daveblade = new Item("legendaryweapons", "Daveblade", "assets");
            Daveblade.Name.English("Daveblade");
            Daveblade.Description.English("The true blade of Dave, albeit incomplete, it requires greater power to ascend...");
            // Unlike Avrinn, this blade is crafted at the Forge, level 1, from its relic and one
            // TrophyEikthyr.
            Daveblade.Crafting.Add(CraftingTable.Forge, 1); 
            // The Prism relic named here drops from Boar at chance 0.01, set near the end of
            // Awake. The arsenal item also consumes one.
            Daveblade.RequiredItems.Add("DaveRelic", 1); 
            Daveblade.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Daveblade
            Daveblade.RequiredUpgradeItems.Add("TrollHide", 20, 2); 
            Daveblade.RequiredUpgradeItems.Add("BjornHide", 20, 2); 
            
            // Tier 3 Daveblade
            Daveblade.RequiredUpgradeItems.Add("TrophyTheElder", 1, 3);
            Daveblade.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Daveblade.RequiredUpgradeItems.Add("ElderBark", 20, 3); 
            
            // Tier 4 Daveblade
            Daveblade.RequiredUpgradeItems.Add("TrophyBonemass", 1, 4);
            Daveblade.RequiredUpgradeItems.Add("Root", 20, 4); 
            Daveblade.RequiredUpgradeItems.Add("JuteRed", 20, 4);
            Daveblade.RequiredUpgradeItems.Add("Chain", 5, 4); 
            // One blade per craft, like every non-ammo item in this method.
            Daveblade.CraftAmount = 1;
            Daveblade.Trade.Price = 0;
            Daveblade.Trade.Stack = 0;
            Daveblade.Trade.RequiredGlobalKey = "defeated_bonemass";
            Daveblade.Trade.Trader = Trader.None; 

            // Grand Daveblade creation
            var DavebladeGrand = new Item("legendaryweapons", "DavebladeGrand", "assets");
            DavebladeGrand.Name.English("Grand Daveblade");
            DavebladeGrand.Description.English("The Grand Daveblade, now restored to its former glory, more and more power it hides, will you be able to grant the fervent wishes of those who came before? Those who desire the peak of power! THE PEAK OF DAVE!!!");
            // The Grand form also uses the Forge at level 1, even though its upgrades reach for
            // materials from much later in the game.
            DavebladeGrand.Crafting.Add(CraftingTable.Forge, 1);
            // The recipe consumes the base blade plus DragonTear 5, Crystal 50 and Thunderstone
            // 25, each with the quality argument written as 0.
            DavebladeGrand.RequiredItems.Add("Daveblade", 1, 0); 
            DavebladeGrand.RequiredItems.Add("DragonTear", 5, 0); 
            DavebladeGrand.RequiredItems.Add("Crystal", 50, 0); 
            DavebladeGrand.RequiredItems.Add("Thunderstone", 25, 0); 
            // Upgrade lists here run from quality 2 to 6, four items per step. That is one step
            // further than any other item in this method.
            DavebladeGrand.RequiredUpgradeItems.Add("BlackMetal", 20, 2); 
            DavebladeGrand.RequiredUpgradeItems.Add("FreezeGland", 20, 2); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophyGoblinShaman", 2, 2); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophyGoblinBrute", 2, 2); 
            // MysticBar_CL 2 at quality 3. The same bar is the only ingredient of each Pairs-with
            // cosmetic below, and it drops 1 to 3 at a time from GoblinKing.
            DavebladeGrand.RequiredUpgradeItems.Add("MysticBar_CL", 2, 3); 
            DavebladeGrand.RequiredUpgradeItems.Add("Eitr", 20, 3); 
            DavebladeGrand.RequiredUpgradeItems.Add("Silver", 20, 3); 
            DavebladeGrand.RequiredUpgradeItems.Add("GoldenCarapace_CE", 3, 3); 
            DavebladeGrand.RequiredUpgradeItems.Add("Wisp", 10, 4); 
            // Carapace 100 and MushroomMagecap 100 at quality 4 are the largest upgrade amounts in
            // this method.
            DavebladeGrand.RequiredUpgradeItems.Add("Carapace", 100, 4); 
            DavebladeGrand.RequiredUpgradeItems.Add("MushroomMagecap", 100, 4); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophySeekerBrute", 2, 4); 
            DavebladeGrand.RequiredUpgradeItems.Add("QueenDrop", 5, 5); 
            DavebladeGrand.RequiredUpgradeItems.Add("GemstoneBlue", 1, 5); 
            DavebladeGrand.RequiredUpgradeItems.Add("CelestialFeather", 10, 5); 
            DavebladeGrand.RequiredUpgradeItems.Add("MorgenHeart", 3, 5); 
            // The rune comes back at quality 6 as an upgrade cost instead of a craft ingredient,
            // next to three boss trophies at 2 each.
            DavebladeGrand.RequiredUpgradeItems.Add("AscensionRune_CL", 1, 6); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophyFallenValkyrie", 2, 6); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophyMorgen", 2, 6); 
            DavebladeGrand.RequiredUpgradeItems.Add("TrophyBonemawSerpent", 2, 6); 
            DavebladeGrand.CraftAmount = 1;
            DavebladeGrand.Trade.Price = 0;
            DavebladeGrand.Trade.Stack = 0;
            DavebladeGrand.Trade.RequiredGlobalKey = "defeated_bonemass";
            DavebladeGrand.Trade.Trader = Trader.None; 

            // Upgradeable Quel'Talia
            var QuelTalia = new Item("legendaryweapons", "QuelTalia_CL", "assets");
            QuelTalia.Name.English("Quel'Talia");
            QuelTalia.Description.English("A crystalline blade coursing with energy. Almost as if it’s humming… -Marwen");
            // Forge level 1, the same station as the other relic weapons from here down to
            // Ravalon.
            QuelTalia.Crafting.Add(CraftingTable.Forge, 1); 
            // This relic drops from Eikthyr at chance 0.2, one at a time. Nine other relics set up
            // near the end of Awake use the same Eikthyr drop.
            QuelTalia.RequiredItems.Add("QuelTaliaRelic_CL", 1); 
            QuelTalia.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Quel'Talia
            QuelTalia.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2);
            QuelTalia.RequiredUpgradeItems.Add("TrollHide", 20, 2); 
            QuelTalia.RequiredUpgradeItems.Add("GreydwarfEye", 20, 2); 
            QuelTalia.RequiredUpgradeItems.Add("Root", 10, 2); 

            // Tier 3 Quel'Talia
            QuelTalia.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            QuelTalia.RequiredUpgradeItems.Add("Iron", 20, 3); 
            QuelTalia.RequiredUpgradeItems.Add("ElderBark", 20, 3); 
            QuelTalia.RequiredUpgradeItems.Add("FreezeGland", 20, 3);

            // Tier 4 Quel'Talia
            QuelTalia.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4);
            QuelTalia.RequiredUpgradeItems.Add("Silver", 20, 4);
            QuelTalia.RequiredUpgradeItems.Add("Crystal", 30, 4);
            // UndeadBjornRibcage 5 at quality 4, the same count Hastiel and Seravi ask at that
            // step.
            QuelTalia.RequiredUpgradeItems.Add("UndeadBjornRibcage", 5, 4);

            // Tier 5 Quel'Talia
            QuelTalia.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5);
            QuelTalia.RequiredUpgradeItems.Add("LinenThread", 20, 5);
            QuelTalia.RequiredUpgradeItems.Add("GoblinTotem", 5, 5);
            // Carapace 50 at quality 5 is the largest amount on this blade's list.
            QuelTalia.RequiredUpgradeItems.Add("Carapace", 50, 5);
            QuelTalia.CraftAmount = 1;
            QuelTalia.Trade.Price = 0;
            QuelTalia.Trade.Stack = 0;
            QuelTalia.Trade.RequiredGlobalKey = "defeated_bonemass";
            QuelTalia.Trade.Trader = Trader.None; 

            // Awakened Quel'Talia creation
            var QuelTaliaAwakened = new Item("legendaryweapons", "QuelTaliaAwakened_CL", "assets");
            QuelTaliaAwakened.Name.English("Awakened Quel'Talia");
            QuelTaliaAwakened.Description.English("With this blade, fate is in your hands. All that you are, every dream, every triumph. In your grasp lies your hope, bright as the dawn after endless night. And It's edge hums with the promise of destiny fulfilled! -Marwen");
            // The awakened form moves to the BlackForge at level 5. The ascended forms of the
            // other relic weapons use the same station, except the Penumbral Defender.
            QuelTaliaAwakened.Crafting.Add(CraftingTable.BlackForge, 5);
            // Consumes one base Quel'Talia by prefab name; the 0 is the quality argument written
            // out.
            QuelTaliaAwakened.RequiredItems.Add("QuelTalia_CL", 1, 0); 
            QuelTaliaAwakened.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // GemstoneBlue 2 with CelestialFeather 10 is the same extra cost that Effulgent
            // Ziralux asks for.
            QuelTaliaAwakened.RequiredItems.Add("GemstoneBlue", 2, 0);
            QuelTaliaAwakened.RequiredItems.Add("CelestialFeather", 10, 0);
            QuelTaliaAwakened.CraftAmount = 1;
            QuelTaliaAwakened.Trade.Price = 0;
            QuelTaliaAwakened.Trade.Stack = 0;
            QuelTaliaAwakened.Trade.RequiredGlobalKey = "defeated_bonemass";
            QuelTaliaAwakened.Trade.Trader = Trader.None; 
            
            // Upgradeable Hastiel
            var Hastiel = new Item("legendaryweapons", "Hastiel_CL", "assets");
            Hastiel.Name.English("Hastiel");
            Hastiel.Description.English("A fervent and vengeful spear, may its rage consume you...");
            Hastiel.Crafting.Add(CraftingTable.Forge, 1); 
            // This relic also comes from the 0.2 Eikthyr drop set near the end of Awake.
            Hastiel.RequiredItems.Add("HastielRelic_CL", 1); 
            Hastiel.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Hastiel
            Hastiel.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2);
            Hastiel.RequiredUpgradeItems.Add("Copper", 20, 2); 
            Hastiel.RequiredUpgradeItems.Add("Ruby", 20, 2); 
            Hastiel.RequiredUpgradeItems.Add("Bloodbag", 20, 2); 
            
            // Tier 3 Hastiel
            Hastiel.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3);
            Hastiel.RequiredUpgradeItems.Add("Iron", 20, 3);
            Hastiel.RequiredUpgradeItems.Add("Root", 20, 3); 
            Hastiel.RequiredUpgradeItems.Add("WolfFang", 20, 3); 
            
            // Tier 4 Hastiel
            Hastiel.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4);
            Hastiel.RequiredUpgradeItems.Add("Obsidian", 30, 4);
            Hastiel.RequiredUpgradeItems.Add("JuteRed", 30, 4);
            Hastiel.RequiredUpgradeItems.Add("UndeadBjornRibcage", 5, 4);

            // Tier 5 Hastiel
            Hastiel.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5);
            // BlackMetal 30 is the most that any base weapon here asks for at quality 5; the
            // others take 5 to 25.
            Hastiel.RequiredUpgradeItems.Add("BlackMetal", 30, 5); 
            Hastiel.RequiredUpgradeItems.Add("Needle", 10, 5); 
            Hastiel.RequiredUpgradeItems.Add("BlackCore", 5, 5); 
            Hastiel.CraftAmount = 1;
            Hastiel.Trade.Price = 0;
            Hastiel.Trade.Stack = 0;
            Hastiel.Trade.RequiredGlobalKey = "defeated_bonemass";
            Hastiel.Trade.Trader = Trader.None; 

            // Rageborn Hastiel creation
            var HastielRageborn = new Item("legendaryweapons", "HastielRageborn_CL", "assets");
            HastielRageborn.Name.English("Rageborn Hastiel");
            HastielRageborn.Description.English("Through perilous lineage, the truth is born to our eyes, the object of your ire, a violent rage, a ferocious fury, your spear of war, rebirthed with absolute power!");
            // BlackForge, level 5, like the other ascended weapons.
            HastielRageborn.Crafting.Add(CraftingTable.BlackForge, 5);
            HastielRageborn.RequiredItems.Add("Hastiel_CL", 1, 0); 
            HastielRageborn.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // Charredskull 20 is unique to this recipe. MorgenSinew 10 on the next line is the
            // same count Fearborn Mavanhar asks for.
            HastielRageborn.RequiredItems.Add("Charredskull", 20, 0); 
            HastielRageborn.RequiredItems.Add("MorgenSinew", 10, 0); 
            HastielRageborn.CraftAmount = 1;
            HastielRageborn.Trade.Price = 0;
            HastielRageborn.Trade.Stack = 0;
            HastielRageborn.Trade.RequiredGlobalKey = "defeated_bonemass";
            HastielRageborn.Trade.Trader = Trader.None; 

            // Upgradeable Ignavius
            var Ignavius = new Item("legendaryweapons", "Ignavius_CL", "assets");
            Ignavius.Name.English("Ignavius");
            Ignavius.Description.English("An axe of detailed craft, seemingly hot to the touch...");
            // Forge, level 1; the relic on the next line is another 0.2 Eikthyr drop.
            Ignavius.Crafting.Add(CraftingTable.Forge, 1); 
            Ignavius.RequiredItems.Add("IgnaviusRelic_CL", 1); 
            Ignavius.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Ignavius
            Ignavius.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            Ignavius.RequiredUpgradeItems.Add("Bronze", 20, 2); 
            Ignavius.RequiredUpgradeItems.Add("SurtlingCore", 10, 2); 
            Ignavius.RequiredUpgradeItems.Add("Chain", 5, 2); 

            // Tier 3 Ignavius
            Ignavius.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Ignavius.RequiredUpgradeItems.Add("Iron", 20, 3); 
            // WitheredBone 5 at quality 3, the same count Seravi asks at that step.
            Ignavius.RequiredUpgradeItems.Add("WitheredBone", 5, 3); 
            Ignavius.RequiredUpgradeItems.Add("JuteRed", 20, 3);

            // Tier 4 Ignavius
            Ignavius.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Ignavius.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Ignavius.RequiredUpgradeItems.Add("WolfClaw", 10, 4); 
            Ignavius.RequiredUpgradeItems.Add("GoblinTotem", 3, 4); 

            // Tier 5 Ignavius
            Ignavius.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Ignavius.RequiredUpgradeItems.Add("LinenThread", 20, 5); 
            Ignavius.RequiredUpgradeItems.Add("LoxPelt", 20, 5); 
            // Bilebag 5 at quality 5, the same closing cost as Ravalon's last step.
            Ignavius.RequiredUpgradeItems.Add("Bilebag", 5, 5); 
            Ignavius.CraftAmount = 1;
            Ignavius.Trade.Price = 0;
            Ignavius.Trade.Stack = 0;
            Ignavius.Trade.RequiredGlobalKey = "defeated_bonemass";
            Ignavius.Trade.Trader = Trader.None; 

            // Infernal Ignavius creation
            var IgnaviusInfernal = new Item("legendaryweapons", "IgnaviusInfernal_CL", "assets");
            IgnaviusInfernal.Name.English("Infernal Ignavius");
            IgnaviusInfernal.Description.English("A fire boils within you, a scorching torrent no being can tame, a true blight of ash, an adornment of magmatic repose, a demon of ember, your axe born of hell itself, effused in eternal flame!");
            // BlackForge, level 5.
            IgnaviusInfernal.Crafting.Add(CraftingTable.BlackForge, 5);
            IgnaviusInfernal.RequiredItems.Add("Ignavius_CL", 1, 0); 
            IgnaviusInfernal.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // MoltenCore 10 is the same count Annihilating Ravalon consumes, and MorgenHeart 3
            // matches the Grand blade's quality 5 step.
            IgnaviusInfernal.RequiredItems.Add("MoltenCore", 10, 0);
            IgnaviusInfernal.RequiredItems.Add("MorgenHeart", 3, 0);
            IgnaviusInfernal.CraftAmount = 1;
            IgnaviusInfernal.Trade.Price = 0;
            IgnaviusInfernal.Trade.Stack = 0;
            IgnaviusInfernal.Trade.RequiredGlobalKey = "defeated_bonemass";
            IgnaviusInfernal.Trade.Trader = Trader.None; 

            // Upgradeable Seravi
            var Seravi = new Item("legendaryweapons", "Seravi_CL", "assets");
            Seravi.Name.English("Seravi");
            Seravi.Description.English("A holy scythe, a holy relic of an ancient fallen order...");
            // Forge, level 1, with one more Eikthyr-dropped relic on the next line.
            Seravi.Crafting.Add(CraftingTable.Forge, 1); 
            Seravi.RequiredItems.Add("SeraviRelic_CL", 1); 
            Seravi.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Seravi
            Seravi.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            // Tin 20 and Dandelion 20 next to Chain 5 make up the quality 2 materials.
            Seravi.RequiredUpgradeItems.Add("Tin", 20, 2); 
            Seravi.RequiredUpgradeItems.Add("Dandelion", 20, 2); 
            Seravi.RequiredUpgradeItems.Add("Chain", 5, 2); 

            // Tier 3 Seravi
            Seravi.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Seravi.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Seravi.RequiredUpgradeItems.Add("WitheredBone", 5, 3); 
            Seravi.RequiredUpgradeItems.Add("Crystal", 20, 3); 
            
            // Tier 4 Seravi
            Seravi.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Seravi.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Seravi.RequiredUpgradeItems.Add("WolfFang", 20, 4); 
            Seravi.RequiredUpgradeItems.Add("UndeadBjornRibcage", 5, 4); 

            // Tier 5 Seravi
            Seravi.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            // LinenThread 50 at quality 5 is more than twice the 20 that Ignavius and Excevior ask
            // at the same step.
            Seravi.RequiredUpgradeItems.Add("LinenThread", 50, 5); 
            Seravi.RequiredUpgradeItems.Add("GoblinTotem", 3, 5); 
            Seravi.RequiredUpgradeItems.Add("DvergrNeedle", 5, 5); 
            Seravi.CraftAmount = 1;
            Seravi.Trade.Price = 0;
            Seravi.Trade.Stack = 0;
            Seravi.Trade.RequiredGlobalKey = "defeated_bonemass";
            Seravi.Trade.Trader = Trader.None; 

            // Deific Seravi creation
            var SeraviDeific = new Item("legendaryweapons", "SeraviDeific_CL", "assets");
            SeraviDeific.Name.English("Deific Seravi");
            SeraviDeific.Description.English("Beholden in the light of god, you are granted blessings once more, salvation from above, the creator almighty, nigh omniscience, your scythe of salvation, consecrated in divine providence!");
            // BlackForge, level 5.
            SeraviDeific.Crafting.Add(CraftingTable.BlackForge, 5);
            SeraviDeific.RequiredItems.Add("Seravi_CL", 1, 0); 
            SeraviDeific.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            SeraviDeific.RequiredItems.Add("CelestialFeather", 10, 0); 
            // BonemawSerpentTooth 25 here. Fearborn Mavanhar takes 30, and the tier 3 arrows take
            // 10 per craft.
            SeraviDeific.RequiredItems.Add("BonemawSerpentTooth", 25, 0); 
            SeraviDeific.CraftAmount = 1;
            SeraviDeific.Trade.Price = 0;
            SeraviDeific.Trade.Stack = 0;
            SeraviDeific.Trade.RequiredGlobalKey = "defeated_bonemass";
            SeraviDeific.Trade.Trader = Trader.None; 

            // Upgradeable Mavanhar
            var Mavanhar = new Item("legendaryweapons", "Mavanhar_CL", "assets");
            Mavanhar.Name.English("Mavanhar");
            Mavanhar.Description.English("A hammer that radiates a faint nightmare energy...");
            // Forge, level 1, with its Eikthyr relic on the next line.
            Mavanhar.Crafting.Add(CraftingTable.Forge, 1); 
            Mavanhar.RequiredItems.Add("MavanharRelic_CL", 1); 
            Mavanhar.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Mavanhar
            Mavanhar.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            // Stone 50 at quality 2 is the largest count on this hammer's upgrade list.
            Mavanhar.RequiredUpgradeItems.Add("Stone", 50, 2); 
            Mavanhar.RequiredUpgradeItems.Add("BjornHide", 10, 2); 
            Mavanhar.RequiredUpgradeItems.Add("Root", 10, 2); 

            // Tier 3 Mavanhar
            Mavanhar.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Mavanhar.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Mavanhar.RequiredUpgradeItems.Add("ElderBark", 20, 3); 
            Mavanhar.RequiredUpgradeItems.Add("Obsidian", 25, 3); 

            // Tier 4 Mavanhar
            Mavanhar.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Mavanhar.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Mavanhar.RequiredUpgradeItems.Add("WolfHairBundle", 20, 4); 
            // UndeadBjornRibcage 10, double what Quel'Talia, Hastiel and Seravi ask at quality 4.
            Mavanhar.RequiredUpgradeItems.Add("UndeadBjornRibcage", 10, 4);

            // Tier 5 Mavanhar
            Mavanhar.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5);  
            Mavanhar.RequiredUpgradeItems.Add("BlackMetal", 20, 5); 
            Mavanhar.RequiredUpgradeItems.Add("BlackMarble", 30, 5);
            // Eitr 30 at quality 5, alongside BlackMarble 30 on the line above.
            Mavanhar.RequiredUpgradeItems.Add("Eitr", 30, 5);
            Mavanhar.CraftAmount = 1;
            Mavanhar.Trade.Price = 0;
            Mavanhar.Trade.Stack = 0;
            Mavanhar.Trade.RequiredGlobalKey = "defeated_bonemass";
            Mavanhar.Trade.Trader = Trader.None; 

            // Fearborn Mavanhar creation
            var MavanharFearborn = new Item("legendaryweapons", "MavanharFearborn_CL", "assets");
            MavanharFearborn.Name.English("Fearborn Mavanhar");
            MavanharFearborn.Description.English("Born from lost dreams, you stand atop a mountain of bodies, reviled by gods, feared by mortals, oh blessed dread, your hammer of nightmares, emboldened by the fear of all!");
            // BlackForge, level 5.
            MavanharFearborn.Crafting.Add(CraftingTable.BlackForge, 5);
            MavanharFearborn.RequiredItems.Add("Mavanhar_CL", 1, 0); 
            MavanharFearborn.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // BonemawSerpentTooth 30 and MorgenSinew 10 are the hammer's own additions to the
            // rune.
            MavanharFearborn.RequiredItems.Add("BonemawSerpentTooth", 30, 0); 
            MavanharFearborn.RequiredItems.Add("MorgenSinew", 10, 0); 
            MavanharFearborn.CraftAmount = 1;
            MavanharFearborn.Trade.Price = 0;
            MavanharFearborn.Trade.Stack = 0;
            MavanharFearborn.Trade.RequiredGlobalKey = "defeated_bonemass";
            MavanharFearborn.Trade.Trader = Trader.None; 

            // Upgradeable Excevior
            var Excevior = new Item("legendaryweapons", "Excevior_CL", "assets");
            Excevior.Name.English("Excevior");
            Excevior.Description.English("An unholy dagger, a fragment of light and shadow...");
            // Forge, level 1, with its Eikthyr relic on the next line.
            Excevior.Crafting.Add(CraftingTable.Forge, 1); 
            Excevior.RequiredItems.Add("ExceviorRelic_CL", 1); 
            Excevior.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Excevior
            Excevior.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            Excevior.RequiredUpgradeItems.Add("Copper", 20, 2); 
            Excevior.RequiredUpgradeItems.Add("TrollHide", 20, 2); 
            // Guck 20 at quality 2; the Defender further down asks Guck 5 at the same step.
            Excevior.RequiredUpgradeItems.Add("Guck", 20, 2); 

            // Tier 3 Excevior
            Excevior.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Excevior.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Excevior.RequiredUpgradeItems.Add("Chain", 5, 3); 
            Excevior.RequiredUpgradeItems.Add("WolfClaw", 10, 3); 

            // Tier 4 Excevior
            Excevior.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Excevior.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Excevior.RequiredUpgradeItems.Add("Obsidian", 30, 4); 
            Excevior.RequiredUpgradeItems.Add("Needle", 10, 4); 

            // Tier 5 Excevior
            Excevior.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Excevior.RequiredUpgradeItems.Add("BlackMetal", 20, 5); 
            Excevior.RequiredUpgradeItems.Add("LinenThread", 20, 5); 
            // ScaleHide 25 at quality 5, matched by ScaleHide 5 on the Defender.
            Excevior.RequiredUpgradeItems.Add("ScaleHide", 25, 5); 
            Excevior.CraftAmount = 1;
            Excevior.Trade.Price = 0;
            Excevior.Trade.Stack = 0;
            Excevior.Trade.RequiredGlobalKey = "defeated_bonemass";
            Excevior.Trade.Trader = Trader.None; 

            // Penumbral Excevior creation
            var ExceviorPenumbral = new Item("legendaryweapons", "ExceviorPenumbral_CL", "assets");
            ExceviorPenumbral.Name.English("Penumbral Excevior");
            ExceviorPenumbral.Description.English("Graced by the dark light, a timeless shadow, a sunlight wraith, the lord of umbral light, cursed yet blessed, your dagger of penumbral fragments, wrought from light and dark!");
            // BlackForge, level 5.
            ExceviorPenumbral.Crafting.Add(CraftingTable.BlackForge, 5);
            ExceviorPenumbral.RequiredItems.Add("Excevior_CL", 1, 0); 
            ExceviorPenumbral.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // MorgenSinew 5 and Coins 1000 use the two-argument form, with no quality argument
            // written out, unlike the two lines above.
            ExceviorPenumbral.RequiredItems.Add("MorgenSinew", 5);
            // Coins 1000 is the largest single amount in any recipe here. The Penumbral Defender
            // asks for the same.
            ExceviorPenumbral.RequiredItems.Add("Coins", 1000);
            ExceviorPenumbral.CraftAmount = 1;
            ExceviorPenumbral.Trade.Price = 0;
            ExceviorPenumbral.Trade.Stack = 0;
            ExceviorPenumbral.Trade.RequiredGlobalKey = "defeated_bonemass";
            ExceviorPenumbral.Trade.Trader = Trader.None; 

            // Upgradeable Excevior Defender
            var ExceviorDefender = new Item("legendaryweapons", "ExceviorDefender_CL", "assets");
            ExceviorDefender.Name.English("Shadowlight Defender");
            ExceviorDefender.Description.English("Incomplete form, shadow with no name, missing pieces... -Pairs with Excevior");
            // The Defender has no relic. Its first craft is plain Bronze 15, BjornHide 10 and one
            // TrophyEikthyr at the Forge, level 1.
            ExceviorDefender.Crafting.Add(CraftingTable.Forge, 1); 
            ExceviorDefender.RequiredItems.Add("Bronze", 15);
            ExceviorDefender.RequiredItems.Add("BjornHide", 10);
            ExceviorDefender.RequiredItems.Add("TrophyEikthyr", 1);

            // Tier 2 Excevior Defender
            ExceviorDefender.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            ExceviorDefender.RequiredUpgradeItems.Add("Copper", 5, 2); 
            ExceviorDefender.RequiredUpgradeItems.Add("TrollHide", 5, 2); 
            ExceviorDefender.RequiredUpgradeItems.Add("Guck", 5, 2);

            // Tier 3 Excevior Defender
            ExceviorDefender.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            ExceviorDefender.RequiredUpgradeItems.Add("Iron", 5, 3); 
            // Chain 2 at quality 3, against Excevior's Chain 5.
            ExceviorDefender.RequiredUpgradeItems.Add("Chain", 2, 3); 
            ExceviorDefender.RequiredUpgradeItems.Add("WolfClaw", 5, 3); 
            
            // Tier 4 Excevior Defender
            ExceviorDefender.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            ExceviorDefender.RequiredUpgradeItems.Add("Silver", 5, 4); 
            ExceviorDefender.RequiredUpgradeItems.Add("Obsidian", 10, 4); 
            ExceviorDefender.RequiredUpgradeItems.Add("Needle", 5, 4); 

            // Tier 5 Excevior Defender
            ExceviorDefender.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            ExceviorDefender.RequiredUpgradeItems.Add("BlackMetal", 5, 5);
            ExceviorDefender.RequiredUpgradeItems.Add("LinenThread", 5, 5); 
            ExceviorDefender.RequiredUpgradeItems.Add("ScaleHide", 5, 5); 
            ExceviorDefender.CraftAmount = 1;
            ExceviorDefender.Trade.Price = 0;
            ExceviorDefender.Trade.Stack = 0;
            ExceviorDefender.Trade.RequiredGlobalKey = "defeated_bonemass";
            ExceviorDefender.Trade.Trader = Trader.None; 

            // Penumbral Excevior Defender creation
            var ExceviorDefenderPenumbral = new Item("legendaryweapons", "ExceviorDefenderPenumbral_CL", "assets");
            ExceviorDefenderPenumbral.Name.English("Penumbral Defender");
            ExceviorDefenderPenumbral.Description.English("Unholy one, cursed with light, blessed by dark, oh shadowless assassin, deceiving godly eyes. -Pairs with Excevior");
            // The Penumbral Defender is the only ascended form made at the MageTable, level 1,
            // rather than the BlackForge at level 5.
            ExceviorDefenderPenumbral.Crafting.Add(CraftingTable.MageTable, 1);
            // Consumes one base Defender by prefab name, with the quality argument written as 0.
            ExceviorDefenderPenumbral.RequiredItems.Add("ExceviorDefender_CL", 1, 0); 
            ExceviorDefenderPenumbral.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // CelestialFeather 5 and Coins 1000 take no quality argument, the same pattern as
            // Penumbral Excevior.
            ExceviorDefenderPenumbral.RequiredItems.Add("CelestialFeather", 5);
            ExceviorDefenderPenumbral.RequiredItems.Add("Coins", 1000);
            ExceviorDefenderPenumbral.CraftAmount = 1;
            ExceviorDefenderPenumbral.Trade.Price = 0;
            ExceviorDefenderPenumbral.Trade.Stack = 0;
            ExceviorDefenderPenumbral.Trade.RequiredGlobalKey = "defeated_bonemass";
            ExceviorDefenderPenumbral.Trade.Trader = Trader.None; 

            // Upgradeable Ziralux
            var Ziralux = new Item("legendaryweapons", "Ziralux_CL", "assets");
            Ziralux.Name.English("Ziralux");
            Ziralux.Description.English("Claws of a mad beast nowhere to be seen...");
            // Forge, level 1, with its Eikthyr relic on the next line.
            Ziralux.Crafting.Add(CraftingTable.Forge, 1); 
            Ziralux.RequiredItems.Add("ZiraluxRelic_CL", 1); 
            Ziralux.RequiredItems.Add("TrophyEikthyr", 1); 
            
            // Tier 2 Ziralux
            Ziralux.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            Ziralux.RequiredUpgradeItems.Add("Tin", 20, 2); 
            Ziralux.RequiredUpgradeItems.Add("GreydwarfEye", 20, 2); 
            // Thunderstone appears at quality 2 (10) and again at quality 4 (30), so the full
            // upgrade path spends 40.
            Ziralux.RequiredUpgradeItems.Add("Thunderstone", 10, 2);

            // Tier 3 Ziralux
            Ziralux.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Ziralux.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Ziralux.RequiredUpgradeItems.Add("Root", 10, 3); 
            Ziralux.RequiredUpgradeItems.Add("WolfClaw", 10, 3); 

            // Tier 4 Ziralux
            Ziralux.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Ziralux.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Ziralux.RequiredUpgradeItems.Add("Thunderstone", 30, 4); 
            Ziralux.RequiredUpgradeItems.Add("LinenThread", 10, 4);

            // Tier 5 Ziralux
            Ziralux.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Ziralux.RequiredUpgradeItems.Add("BlackMetal", 20, 5); 
            Ziralux.RequiredUpgradeItems.Add("LoxPelt", 20, 5); 
            // Eitr 20 at quality 5; Mavanhar and Prisvallia ask 30 at the same step.
            Ziralux.RequiredUpgradeItems.Add("Eitr", 20, 5); 
            Ziralux.CraftAmount = 1;
            Ziralux.Trade.Price = 0;
            Ziralux.Trade.Stack = 0;
            Ziralux.Trade.RequiredGlobalKey = "defeated_bonemass";
            Ziralux.Trade.Trader = Trader.None; 
            
            // Effulgent Ziralux creation
            var ZiraluxEffulgent = new Item("legendaryweapons", "ZiraluxEffulgent_CL", "assets");
            ZiraluxEffulgent.Name.English("Effulgent Ziralux");
            ZiraluxEffulgent.Description.English("Wrought down from darkened skies, a single bolt crashes through the horizon, the air surges, a crackle of plasma radiates, a fulminated beast approaches, your claws of thundering might, struck with maximum potency.");
            // BlackForge, level 5.
            ZiraluxEffulgent.Crafting.Add(CraftingTable.BlackForge, 5);
            ZiraluxEffulgent.RequiredItems.Add("Ziralux_CL", 1, 0); 
            ZiraluxEffulgent.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // The same GemstoneBlue 2 and CelestialFeather 10 as Awakened Quel'Talia.
            ZiraluxEffulgent.RequiredItems.Add("GemstoneBlue", 2, 0);
            ZiraluxEffulgent.RequiredItems.Add("CelestialFeather", 10, 0);
            ZiraluxEffulgent.CraftAmount = 1;
            ZiraluxEffulgent.Trade.Price = 0;
            ZiraluxEffulgent.Trade.Stack = 0;
            ZiraluxEffulgent.Trade.RequiredGlobalKey = "defeated_bonemass";
            ZiraluxEffulgent.Trade.Trader = Trader.None; 

            // Upgradeable Prisvallia
            var Prisvallia = new Item("legendaryweapons", "Prisvallia_CL", "assets");
            Prisvallia.Name.English("Prisvallia");
            Prisvallia.Description.English("A magical staff with a prismatic core, it radiates a shimmering aura.");
            // Forge, level 1, with its Eikthyr relic on the next line.
            Prisvallia.Crafting.Add(CraftingTable.Forge, 1); 
            Prisvallia.RequiredItems.Add("PrisvalliaRelic_CL", 1); 
            Prisvallia.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Prisvallia
            Prisvallia.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            // Ectoplasm, Tin and Dandelion at 10 each make up the quality 2 materials.
            Prisvallia.RequiredUpgradeItems.Add("Ectoplasm", 10, 2); 
            Prisvallia.RequiredUpgradeItems.Add("Tin", 10, 2); 
            Prisvallia.RequiredUpgradeItems.Add("Dandelion", 10, 2);

            // Tier 3 Prisvallia
            Prisvallia.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            // Quality 3 asks ElderBark 30 and no Iron, unlike most base weapons here, which take
            // Iron 20 at this step.
            Prisvallia.RequiredUpgradeItems.Add("ElderBark", 30, 3); 
            Prisvallia.RequiredUpgradeItems.Add("Guck", 15, 3); 
            Prisvallia.RequiredUpgradeItems.Add("FreezeGland", 15, 3);
            
            // Tier 4 Prisvallia
            Prisvallia.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Prisvallia.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Prisvallia.RequiredUpgradeItems.Add("Crystal", 30, 4); 
            // Tar 30 at quality 4, after Silver 20 and Crystal 30.
            Prisvallia.RequiredUpgradeItems.Add("Tar", 30, 4);

            // Tier 5 Prisvallia
            Prisvallia.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Prisvallia.RequiredUpgradeItems.Add("GoblinTotem", 5, 5); 
            Prisvallia.RequiredUpgradeItems.Add("LinenThread", 15, 5); 
            Prisvallia.RequiredUpgradeItems.Add("Eitr", 30, 5); 
            Prisvallia.CraftAmount = 1;
            Prisvallia.Trade.Price = 0;
            Prisvallia.Trade.Stack = 0;
            Prisvallia.Trade.RequiredGlobalKey = "defeated_bonemass";
            Prisvallia.Trade.Trader = Trader.None; 

            // Illumniant Prisvallia creation
            var PrisvalliaIlluminant = new Item("legendaryweapons", "PrisvalliaIlluminant_CL", "assets");
            PrisvalliaIlluminant.Name.English("Illuminant Prisvallia");
            PrisvalliaIlluminant.Description.English("With shimmering glory, the veil is lifted before your sight, a prismatic echo, an ascendant feat, a crystalline glare, your staff of prisms, illuminated in fervent glory!");
            // BlackForge, level 5.
            PrisvalliaIlluminant.Crafting.Add(CraftingTable.BlackForge, 5);
            PrisvalliaIlluminant.RequiredItems.Add("Prisvallia_CL", 1, 0); 
            PrisvalliaIlluminant.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // One gemstone of each colour, blue, green and red, each with the quality argument
            // written as 0.
            PrisvalliaIlluminant.RequiredItems.Add("GemstoneBlue", 1, 0);
            PrisvalliaIlluminant.RequiredItems.Add("GemstoneGreen", 1, 0);
            PrisvalliaIlluminant.RequiredItems.Add("GemstoneRed", 1, 0);
            PrisvalliaIlluminant.CraftAmount = 1;
            PrisvalliaIlluminant.Trade.Price = 0;
            PrisvalliaIlluminant.Trade.Stack = 0;
            PrisvalliaIlluminant.Trade.RequiredGlobalKey = "defeated_bonemass";
            PrisvalliaIlluminant.Trade.Trader = Trader.None; 

            // Upgradeable Nyphrion
            var Nyphrion = new Item("legendaryweapons", "Nyphrion_CL", "assets");
            Nyphrion.Name.English("Nyphrion");
            Nyphrion.Description.English("A druidic bow, lightly emanating a natural energy.");
            // Forge, level 1, with its Eikthyr relic on the next line.
            Nyphrion.Crafting.Add(CraftingTable.Forge, 1); 
            Nyphrion.RequiredItems.Add("NyphrionRelic_CL", 1); 
            Nyphrion.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Nyphrion
            Nyphrion.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            // Quality 2 asks AncientSeed 10, BoneFragments 30 and Guck 10.
            Nyphrion.RequiredUpgradeItems.Add("AncientSeed", 10, 2); 
            Nyphrion.RequiredUpgradeItems.Add("BoneFragments", 30, 2); 
            Nyphrion.RequiredUpgradeItems.Add("Guck", 10, 2); 

            // Tier 3 Nyphrion
            Nyphrion.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Nyphrion.RequiredUpgradeItems.Add("Chain", 5, 3); 
            Nyphrion.RequiredUpgradeItems.Add("Entrails", 30, 3); 
            // Silver 20 is listed at quality 3 and again at quality 4, so taking the bow from 2 to
            // 4 spends 40 Silver.
            Nyphrion.RequiredUpgradeItems.Add("Silver", 20, 3); 

            // Tier 4 Nyphrion
            Nyphrion.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Nyphrion.RequiredUpgradeItems.Add("Silver", 20, 4); 
            Nyphrion.RequiredUpgradeItems.Add("LinenThread", 20, 4); 
            // Barley 50 at quality 4 and YggdrasilWood 50 at quality 5 are the largest counts on
            // this bow's list.
            Nyphrion.RequiredUpgradeItems.Add("Barley", 50, 4); 

            // Tier 5 Nyphrion
            Nyphrion.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Nyphrion.RequiredUpgradeItems.Add("BlackMetal", 25, 5); 
            Nyphrion.RequiredUpgradeItems.Add("YggdrasilWood", 50, 5); 
            Nyphrion.RequiredUpgradeItems.Add("Sap", 30, 5); 
            Nyphrion.CraftAmount = 1;
            Nyphrion.Trade.Price = 0;
            Nyphrion.Trade.Stack = 0;
            Nyphrion.Trade.RequiredGlobalKey = "defeated_bonemass";
            Nyphrion.Trade.Trader = Trader.None; 

            // Windblessed Nyphrion
            var NyphrionWindblessed = new Item("legendaryweapons", "NyphrionWindblessed_CL", "assets");
            NyphrionWindblessed.Name.English("Windblessed Nyphrion");
            NyphrionWindblessed.Description.English("A sylphid sighs, a dryad tends to her roots, sunlight beams through the canopy, a glorious landscape, a lush forest, your bow of natural force, basking in the blessings of the earth!");
            // BlackForge, level 5.
            NyphrionWindblessed.Crafting.Add(CraftingTable.BlackForge, 5);
            NyphrionWindblessed.RequiredItems.Add("Nyphrion_CL", 1, 0); 
            NyphrionWindblessed.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // GemstoneGreen 2 with CelestialFeather 10 mirrors the blue-gem cost of Awakened
            // Quel'Talia and Effulgent Ziralux.
            NyphrionWindblessed.RequiredItems.Add("GemstoneGreen", 2, 0);
            NyphrionWindblessed.RequiredItems.Add("CelestialFeather", 10, 0);
            NyphrionWindblessed.CraftAmount = 1;
            NyphrionWindblessed.Trade.Price = 0;
            NyphrionWindblessed.Trade.Stack = 0;
            NyphrionWindblessed.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionWindblessed.Trade.Trader = Trader.None; 

            // Upgradeable Ravalon
            var Ravalon = new Item("legendaryweapons", "Ravalon_CL", "assets");
            Ravalon.Name.English("Ravalon");
            Ravalon.Description.English("A technological marvel, utilizing heat energy to produce firepower.");
            // Forge, level 1, with the last of the Eikthyr relics on the next line.
            Ravalon.Crafting.Add(CraftingTable.Forge, 1); 
            Ravalon.RequiredItems.Add("RavalonRelic_CL", 1); 
            Ravalon.RequiredItems.Add("TrophyEikthyr", 1); 

            // Tier 2 Ravalon
            Ravalon.RequiredUpgradeItems.Add("TrophyTheElder", 1, 2); 
            // RoundLog 20 and SurtlingCore 10 lead the quality 2 materials.
            Ravalon.RequiredUpgradeItems.Add("RoundLog", 20, 2); 
            Ravalon.RequiredUpgradeItems.Add("SurtlingCore", 10, 2); 
            Ravalon.RequiredUpgradeItems.Add("Root", 10, 2); 

            // Tier 3 Ravalon
            Ravalon.RequiredUpgradeItems.Add("TrophyBonemass", 1, 3); 
            Ravalon.RequiredUpgradeItems.Add("Iron", 20, 3); 
            Ravalon.RequiredUpgradeItems.Add("Chain", 5, 3); 
            Ravalon.RequiredUpgradeItems.Add("WolfClaw", 10, 3); 

            // Tier 4 Ravalon
            Ravalon.RequiredUpgradeItems.Add("TrophyDragonQueen", 1, 4); 
            Ravalon.RequiredUpgradeItems.Add("Silver", 20, 4); 
            // SharpeningStone 1 is the only count of 1 in any base weapon's upgrade list apart
            // from the boss trophies.
            Ravalon.RequiredUpgradeItems.Add("SharpeningStone", 1, 4); 
            Ravalon.RequiredUpgradeItems.Add("GoblinTotem", 3, 4); 

            // Tier 5 Ravalon
            Ravalon.RequiredUpgradeItems.Add("TrophyGoblinKing", 1, 5); 
            Ravalon.RequiredUpgradeItems.Add("BlackMetal", 25, 5); 
            // MechanicalSpring 5 at quality 5; the tier 3 rounds also take 5 per craft.
            Ravalon.RequiredUpgradeItems.Add("MechanicalSpring", 5, 5); 
            Ravalon.RequiredUpgradeItems.Add("Bilebag", 5, 5); 
            Ravalon.CraftAmount = 1;
            Ravalon.Trade.Price = 0;
            Ravalon.Trade.Stack = 0;
            Ravalon.Trade.RequiredGlobalKey = "defeated_bonemass";
            Ravalon.Trade.Trader = Trader.None; 

            // Annihilating Ravalon creation
            var RavalonAnnihilating = new Item("legendaryweapons", "RavalonAnnihilating_CL", "assets");
            RavalonAnnihilating.Name.English("Annihilating Ravalon");
            RavalonAnnihilating.Description.English("A devil roaming the battlefield, a technological disaster, corrupted by war, oh great regret of mankind, a vile scorching fury, your arbalest of annihilation, wrought in blood and fire!");
            // BlackForge, level 5.
            RavalonAnnihilating.Crafting.Add(CraftingTable.BlackForge, 5);
            RavalonAnnihilating.RequiredItems.Add("Ravalon_CL", 1, 0); 
            RavalonAnnihilating.RequiredItems.Add("AscensionRune_CL", 1, 0); 
            // CharredCogwheel 5 with MoltenCore 10 complete the cost.
            RavalonAnnihilating.RequiredItems.Add("CharredCogwheel", 5, 0);
            RavalonAnnihilating.RequiredItems.Add("MoltenCore", 10, 0);
            RavalonAnnihilating.CraftAmount = 1;
            RavalonAnnihilating.Trade.Price = 0;
            RavalonAnnihilating.Trade.Stack = 0;
            RavalonAnnihilating.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonAnnihilating.Trade.Trader = Trader.None; 
            
            // Apex weaponry
            var DraronoCrown = new Item("legendaryweapons", "DraronoCrown", "assets");
            DraronoCrown.Name.English("Ardent Crown");
            DraronoCrown.Description.English("Finality, a grave of dead stars, the blood of a dead god, man-made transcendence... -Drarono");
            // Like Avrinn, the Ardent Crown is Disabled at every station. Its listed cost is the
            // Core relic and one MysticBar_CL.
            DraronoCrown.Crafting.Add(CraftingTable.Disabled, 1);
            DraronoCrown.RequiredItems.Add("DraronoRelic", 1); 
            DraronoCrown.RequiredItems.Add("MysticBar_CL", 1);
            DraronoCrown.CraftAmount = 1;
            DraronoCrown.Trade.Price = 0;
            DraronoCrown.Trade.Stack = 0;
            DraronoCrown.Trade.RequiredGlobalKey = "defeated_bonemass";
            DraronoCrown.Trade.Trader = Trader.None; 

            // Hailstar Diadem creation
            var QuelTaliaTiara = new Item("legendaryweapons", "QuelTaliaTiara_CL", "assets");
            QuelTaliaTiara.Name.English("Hailstar Diadem");
            QuelTaliaTiara.Description.English("From frozen skies, an ancient crystal, given polar form, behold her majesty. -Pairs with Quel'Talia");
            // Each of the eight Pairs-with cosmetics from here on is a MageTable level 1 craft
            // from a single MysticBar_CL, one item per craft.
            QuelTaliaTiara.Crafting.Add(CraftingTable.MageTable, 1);
            QuelTaliaTiara.RequiredItems.Add("MysticBar_CL", 1); 
            QuelTaliaTiara.CraftAmount = 1;
            QuelTaliaTiara.Trade.Price = 0;
            QuelTaliaTiara.Trade.Stack = 0;
            QuelTaliaTiara.Trade.RequiredGlobalKey = "defeated_bonemass";
            QuelTaliaTiara.Trade.Trader = Trader.None; 

            // Crown of Reprisal creation
            var HastielCrown = new Item("legendaryweapons", "HastielCrown_CL", "assets");
            HastielCrown.Name.English("Crown of Reprisal");
            HastielCrown.Description.English("An unyielding rage, a fervent fury, a bloody dream, the avenger has arrived. -Pairs with Hastiel");
            HastielCrown.Crafting.Add(CraftingTable.MageTable, 1);
            HastielCrown.RequiredItems.Add("MysticBar_CL", 1); 
            HastielCrown.CraftAmount = 1;
            HastielCrown.Trade.Price = 0;
            HastielCrown.Trade.Stack = 0;
            HastielCrown.Trade.RequiredGlobalKey = "defeated_bonemass";
            HastielCrown.Trade.Trader = Trader.None; 

            // Pyrelord's Infernal Helm creation
            var IgnaviusHelm = new Item("legendaryweapons", "IgnaviusHelm_CL", "assets");
            IgnaviusHelm.Name.English("Pyrelord's Infernal Helm");
            IgnaviusHelm.Description.English("Molten soul, burning plains, a singular flame, the ashen warlord conquers once more. -Pairs with Ignavius");
            IgnaviusHelm.Crafting.Add(CraftingTable.MageTable, 1);
            IgnaviusHelm.RequiredItems.Add("MysticBar_CL", 1); 
            IgnaviusHelm.CraftAmount = 1;
            IgnaviusHelm.Trade.Price = 0;
            IgnaviusHelm.Trade.Stack = 0;
            IgnaviusHelm.Trade.RequiredGlobalKey = "defeated_bonemass";
            IgnaviusHelm.Trade.Trader = Trader.None; 

            // Seraph's Holy Sigil creation
            var SeraviSigil = new Item("legendaryweapons", "SeraviSigil_CL", "assets");
            SeraviSigil.Name.English("Seraph's Holy Sigil");
            SeraviSigil.Description.English("Holy being, godly blood, descended from the heavens, an archangel reveals itself to mortal eyes. -Pairs with Seravi");
            SeraviSigil.Crafting.Add(CraftingTable.MageTable, 1);
            SeraviSigil.RequiredItems.Add("MysticBar_CL", 1); 
            SeraviSigil.CraftAmount = 1;
            SeraviSigil.Trade.Price = 0;
            SeraviSigil.Trade.Stack = 0;
            SeraviSigil.Trade.RequiredGlobalKey = "defeated_bonemass";
            SeraviSigil.Trade.Trader = Trader.None; 

            // Helm of Banished Dreams creation
            var MavanharHelm = new Item("legendaryweapons", "MavanharHelm_CL", "assets");
            MavanharHelm.Name.English("Helm of Banished Dreams");
            MavanharHelm.Description.English("Nightmare soul, feared bloodline, banished to the underworld, the nightmare of ages past sets foot upon this land. -Pairs with Mavanhar");
            MavanharHelm.Crafting.Add(CraftingTable.MageTable, 1);
            MavanharHelm.RequiredItems.Add("MysticBar_CL", 1); 
            MavanharHelm.CraftAmount = 1;
            MavanharHelm.Trade.Price = 0;
            MavanharHelm.Trade.Stack = 0;
            MavanharHelm.Trade.RequiredGlobalKey = "defeated_bonemass";
            MavanharHelm.Trade.Trader = Trader.None; 

            // Thunderclap Shroud creation
            var ZiraluxCape = new Item("legendaryweapons", "ZiraluxCape_CL", "assets");
            ZiraluxCape.Name.English("Thunderclap Shroud");
            ZiraluxCape.Description.English("Striking skies, energy fused bones, cutting into the earth, a mad storm tears into our reality. -Pairs with Ziralux");
            ZiraluxCape.Crafting.Add(CraftingTable.MageTable, 1);
            ZiraluxCape.RequiredItems.Add("MysticBar_CL", 1); 
            ZiraluxCape.CraftAmount = 1;
            ZiraluxCape.Trade.Price = 0;
            ZiraluxCape.Trade.Stack = 0;
            ZiraluxCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            ZiraluxCape.Trade.Trader = Trader.None; 

            // Breathless Cloak creation
            var ExceviorCape = new Item("legendaryweapons", "ExceviorCape_CL", "assets");
            ExceviorCape.Name.English("Breathless Cloak");
            ExceviorCape.Description.English("Fearless assassin, stalker in the night, ghost of the day, a lightless walker fades from sight. -Pairs with Excevior");
            ExceviorCape.Crafting.Add(CraftingTable.MageTable, 1);
            ExceviorCape.RequiredItems.Add("MysticBar_CL", 1); 
            ExceviorCape.CraftAmount = 1;
            ExceviorCape.Trade.Price = 0;
            ExceviorCape.Trade.Stack = 0;
            ExceviorCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            ExceviorCape.Trade.Trader = Trader.None; 

            // Prismatic Wings creation
            var PrisvalliaWings = new Item("legendaryweapons", "PrisvalliaWings_CL", "assets");
            PrisvalliaWings.Name.English("Prismatic Wings");
            PrisvalliaWings.Description.English("Shining bright, shimmering in the night, prismatic glory reigns, the archwizard's descent. -Pairs with Prisvallia");
            PrisvalliaWings.Crafting.Add(CraftingTable.MageTable, 1);
            PrisvalliaWings.RequiredItems.Add("MysticBar_CL", 1); 
            PrisvalliaWings.CraftAmount = 1;
            PrisvalliaWings.Trade.Price = 0;
            PrisvalliaWings.Trade.Stack = 0;
            PrisvalliaWings.Trade.RequiredGlobalKey = "defeated_bonemass";
            PrisvalliaWings.Trade.Trader = Trader.None; 
            
            // ARSENAL - Dave!
            var DaveArsenal = new Item("legendaryweapons", "DaveArsenal", "assets");
            DaveArsenal.Name.English("The entire magnificent arsenal of Dave!");
            DaveArsenal.Description.English("To carry all of this... you would have to be... you would have to be DAVE!");
            // The arsenal item is crafted at the BlackForge, level 1, from one MysticBar_CL and
            // one Prism relic. The Daveblade's own craft also consumes one of those relics.
            DaveArsenal.Crafting.Add(CraftingTable.BlackForge, 1); 
            DaveArsenal.RequiredItems.Add("MysticBar_CL", 1);
            DaveArsenal.RequiredItems.Add("DaveRelic", 1);
            DaveArsenal.CraftAmount = 1;
            DaveArsenal.Trade.Price = 0;
            DaveArsenal.Trade.Stack = 0;
            DaveArsenal.Trade.RequiredGlobalKey = "defeated_bonemass";
            DaveArsenal.Trade.Trader = Trader.None; 
            
            // Non-craftable items
            var DraronoRelic = new Item("legendaryweapons", "DraronoRelic", "assets");
            // No Crafting.Add call appears in any relic, bar or rune block, so each of these items
            // enters the game through the DropsFrom line that closes its block.
            DraronoRelic.Name.English("Core of Drarono");  
            DraronoRelic.Description.English("An ornate relic forged from the culmination of a lifetime...");
            DraronoRelic.Trade.Price = 0;
            DraronoRelic.Trade.Stack = 0;
            DraronoRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            DraronoRelic.Trade.Trader = Trader.None; 
            // DropsFrom takes the creature's prefab name, a chance, and the minimum and maximum
            // count. The Core relic added here is consumed by both Avrinn and the Ardent Crown.
            DraronoRelic.DropsFrom.Add("Charred_Melee_Dyrnwyn", 0f, 1, 1); // Drops from the dyrnwyn
            var DaveRelic = new Item("legendaryweapons", "DaveRelic", "assets");
            DaveRelic.Name.English("Prism of Dave");  
            DaveRelic.Description.English("A mystical prism built from the legacy of ancestors throughout the past...");
            DaveRelic.Trade.Price = 0;
            DaveRelic.Trade.Stack = 0;
            DaveRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            DaveRelic.Trade.Trader = Trader.None; 
            // Chance 0.01 on Boar with a count of exactly 1: roughly one kill in a hundred yields
            // a Prism relic.
            DaveRelic.DropsFrom.Add("Boar", 0.01f, 1, 1); 
            var QuelTaliaRelic = new Item("legendaryweapons", "QuelTaliaRelic_CL", "assets");
            QuelTaliaRelic.Name.English("Polaris Frostshard");  
            QuelTaliaRelic.Description.English("Cries echo, wind howls, and then, a freezing silence...");
            QuelTaliaRelic.Trade.Price = 0;
            QuelTaliaRelic.Trade.Stack = 0;
            QuelTaliaRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            QuelTaliaRelic.Trade.Trader = Trader.None; 
            // Chance 0.2 from Eikthyr with a count of 1 to 1, so roughly one kill in five yields
            // this relic. Each of the ten Eikthyr relics has its own entry like this one.
            QuelTaliaRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1); 
            var HastielRelic = new Item("legendaryweapons", "HastielRelic_CL", "assets");
            HastielRelic.Name.English("Vengeful Pendant");  
            HastielRelic.Description.English("Blood drips echo at dawn, a vile rage boils within, a fallen warrior, given purpose...");
            HastielRelic.Trade.Price = 0;
            HastielRelic.Trade.Stack = 0;
            HastielRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            HastielRelic.Trade.Trader = Trader.None; 
            HastielRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var IgnaviusRelic = new Item("legendaryweapons", "IgnaviusRelic_CL", "assets");
            IgnaviusRelic.Name.English("Molten Soulstone");  
            IgnaviusRelic.Description.English("A volcano erupts, magma flows within, crying out to ashen skies, a molten soul...");
            IgnaviusRelic.Trade.Price = 0;
            IgnaviusRelic.Trade.Stack = 0;
            IgnaviusRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            IgnaviusRelic.Trade.Trader = Trader.None; 
            IgnaviusRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var SeraviRelic = new Item("legendaryweapons", "SeraviRelic_CL", "assets");
            SeraviRelic.Name.English("Heavenly Chalice");  
            SeraviRelic.Description.English("A blessed choir, holy wings descend, singing a sacred tune, my beloved nephilim...");
            SeraviRelic.Trade.Price = 0;
            SeraviRelic.Trade.Stack = 0;
            SeraviRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            SeraviRelic.Trade.Trader = Trader.None; 
            SeraviRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var MavanharRelic = new Item("legendaryweapons", "MavanharRelic_CL", "assets");
            MavanharRelic.Name.English("Dreamspoken Rune");  
            MavanharRelic.Description.English("An unborn child, fearful dreams encroach, shuddering breaths echo, a lord of dreams...");
            MavanharRelic.Trade.Price = 0;
            MavanharRelic.Trade.Stack = 0;
            MavanharRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            MavanharRelic.Trade.Trader = Trader.None; 
            MavanharRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var ExceviorRelic = new Item("legendaryweapons", "ExceviorRelic_CL", "assets");
            ExceviorRelic.Name.English("Shadowlight Orb");  
            ExceviorRelic.Description.English("An unholy light, shadows under the sun, not a sound is heard, a silent killer...");
            ExceviorRelic.Trade.Price = 0;
            ExceviorRelic.Trade.Stack = 0;
            ExceviorRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            ExceviorRelic.Trade.Trader = Trader.None; 
            ExceviorRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var ZiraluxRelic = new Item("legendaryweapons", "ZiraluxRelic_CL", "assets");
            ZiraluxRelic.Name.English("Stormsong Relic");  
            ZiraluxRelic.Description.English("A thunderclap from far above, bolts of energy rain down, crashing howls tear through the sky, a wild beast...");
            ZiraluxRelic.Trade.Price = 0;
            ZiraluxRelic.Trade.Stack = 0;
            ZiraluxRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            ZiraluxRelic.Trade.Trader = Trader.None; 
            ZiraluxRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var PrisvalliaRelic = new Item("legendaryweapons", "PrisvalliaRelic_CL", "assets");
            PrisvalliaRelic.Name.English("Prismatic Heart");  
            PrisvalliaRelic.Description.English("A rainbow forms over the horizon, a shining crystal grows below, an ethereal beating heart, lost in aether...");
            PrisvalliaRelic.Trade.Price = 0;
            PrisvalliaRelic.Trade.Stack = 0;
            PrisvalliaRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            PrisvalliaRelic.Trade.Trader = Trader.None; 
            PrisvalliaRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var NyphrionRelic = new Item("legendaryweapons", "NyphrionRelic_CL", "assets");
            NyphrionRelic.Name.English("Druidic Key");  
            NyphrionRelic.Description.English("A singing forest, a secluded retreat, a mysterious sealed tree, oh blessed earth...");
            NyphrionRelic.Trade.Price = 0;
            NyphrionRelic.Trade.Stack = 0;
            NyphrionRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionRelic.Trade.Trader = Trader.None; 
            NyphrionRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var RavalonRelic = new Item("legendaryweapons", "RavalonRelic_CL", "assets");
            RavalonRelic.Name.English("Wartorn Shell");  
            RavalonRelic.Description.English("A burning battlefield, a civilization lost to strife, an endless torched plain, a desperate soldier...");
            RavalonRelic.Trade.Price = 0;
            RavalonRelic.Trade.Stack = 0;
            RavalonRelic.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonRelic.Trade.Trader = Trader.None; 
            // Last of the ten Eikthyr relic entries, all at chance 0.2 and a count of exactly one.
            RavalonRelic.DropsFrom.Add("Eikthyr", 0.2f, 1, 1);
            var MysticBar = new Item("legendaryweapons", "MysticBar_CL", "assets");
            MysticBar.Name.English("Mystic Steel Alloy");  
            MysticBar.Description.English("A mystic alloy culminated from the will of the king, utilized for the creation of empowering artifacts.");
            MysticBar.Trade.Price = 0;
            MysticBar.Trade.Stack = 0;
            MysticBar.Trade.RequiredGlobalKey = "defeated_bonemass";
            MysticBar.Trade.Trader = Trader.None; 
            // Chance 1 with a count of 1 to 3. The Grand blade's quality 3 step takes 2 bars, and
            // each cosmetic, the Crown and the arsenal take 1.
            MysticBar.DropsFrom.Add("GoblinKing", 1f, 1, 3); // Drops from the goblin king
            var AscensionRune = new Item("legendaryweapons", "AscensionRune_CL", "assets");
            AscensionRune.Name.English("Rune of Ascension");  
            AscensionRune.Description.English("Since the dawn of time, humans have sought power, very few have gained it, and even fewer have managed to keep it, but you, will you be any different?");
            AscensionRune.Trade.Price = 0;
            AscensionRune.Trade.Stack = 0;
            AscensionRune.Trade.RequiredGlobalKey = "defeated_bonemass";
            AscensionRune.Trade.Trader = Trader.None; 
            // Chance 1 from SeekerQueen with a count of 1 to 3, against one rune per ascended
            // form.
            AscensionRune.DropsFrom.Add("SeekerQueen", 1f, 1, 3); // Drops from the seeker queen

            // Begin RavalonAmmo
            // Tier 1 ammo
            var RavalonT1 = new Item("legendaryweapons", "RavalonGunboltT1_CL", "assets");
            RavalonT1.Name.English("Surtling Gunbolts"); 
            RavalonT1.Description.English("Specially made rounds for Ravalon, granted minor flame enhancements."); 
            // Ammo recipes move from the Forge to the ArtisanTable to the BlackForge, all at
            // station level 1.
            RavalonT1.Crafting.Add(CraftingTable.Forge, 1);
            RavalonT1.RequiredItems.Add("Bronze", 5, 0);
            RavalonT1.RequiredItems.Add("BoneFragments", 5, 0);
            RavalonT1.RequiredItems.Add("SurtlingCore", 1, 0);
            // 50 rounds per craft from 5 Bronze, 5 BoneFragments and 1 SurtlingCore: 10 rounds per
            // Bronze and 50 per core.
            RavalonT1.CraftAmount = 50;
            RavalonT1.Trade.Price = 0;
            RavalonT1.Trade.Stack = 0;
            RavalonT1.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonT1.Trade.Trader = Trader.None; 

            // Tier 2 ammo
            var RavalonT2 = new Item("legendaryweapons", "RavalonGunboltT2_CL", "assets");
            RavalonT2.Name.English("Goblintech Gunbolts"); 
            RavalonT2.Description.English("Specially made rounds for Ravalon, empowered with technological materials."); 
            RavalonT2.Crafting.Add(CraftingTable.ArtisanTable, 1);
            RavalonT2.RequiredItems.Add("BlackMetal", 5, 0);
            RavalonT2.RequiredItems.Add("SurtlingCore", 5, 0);
            RavalonT2.RequiredItems.Add("UndeadBjornRibcage", 1, 0);
            // 100 per craft, twice the other ammo: 5 BlackMetal gives 20 rounds per bar.
            RavalonT2.CraftAmount = 100;
            RavalonT2.Trade.Price = 0;
            RavalonT2.Trade.Stack = 0;
            RavalonT2.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonT2.Trade.Trader = Trader.None; 

            // Tier 3 ammo
            var RavalonT3 = new Item("legendaryweapons", "RavalonGunboltT3_CL", "assets");
            RavalonT3.Name.English("Annihilation Rounds"); 
            RavalonT3.Description.English("Specially made rounds for Ravalon, infused with annihilation energy."); 
            RavalonT3.Crafting.Add(CraftingTable.BlackForge, 1);
            RavalonT3.RequiredItems.Add("ProustitePowder", 10, 0);
            RavalonT3.RequiredItems.Add("MoltenCore", 1, 0);
            RavalonT3.RequiredItems.Add("MechanicalSpring", 5, 0);
            // 50 per craft. One MoltenCore covers all 50 rounds, and ProustitePowder 10 gives 5
            // rounds per powder.
            RavalonT3.CraftAmount = 50;
            RavalonT3.Trade.Price = 0;
            RavalonT3.Trade.Stack = 0;
            RavalonT3.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonT3.Trade.Trader = Trader.None; 
            
            // Tier 2 ammo breaker
            var RavalonT2B = new Item("legendaryweapons", "RavalonGunboltBreaker_CL", "assets");
            RavalonT2B.Name.English("Demolition Rounds"); 
            RavalonT2B.Description.English("Specially made rounds for Ravalon, designed to destroy wildlife, how despicable..."); 
            // The breaker rounds go back to the Forge and use only common materials.
            RavalonT2B.Crafting.Add(CraftingTable.Forge, 1);
            RavalonT2B.RequiredItems.Add("SurtlingCore", 5, 0);
            RavalonT2B.RequiredItems.Add("Stone", 50, 0);
            RavalonT2B.RequiredItems.Add("FineWood", 25, 0);
            // 50 per craft from Stone 50, one Stone per round, plus FineWood 25 and SurtlingCore
            // 5.
            RavalonT2B.CraftAmount = 50;
            RavalonT2B.Trade.Price = 0;
            RavalonT2B.Trade.Stack = 0;
            RavalonT2B.Trade.RequiredGlobalKey = "defeated_bonemass";
            RavalonT2B.Trade.Trader = Trader.None; 
            
            // Begin NyphrionAmmo
            // Tier 1 ammo
            var NyphrionT1 = new Item("legendaryweapons", "NyphrionArrowT1_CL", "assets");
            NyphrionT1.Name.English("Shaman Arrows"); 
            NyphrionT1.Description.English("Specially made arrows for Nyphrion, granted minor poison blessings."); 
            NyphrionT1.Crafting.Add(CraftingTable.Forge, 1);
            NyphrionT1.RequiredItems.Add("BoneFragments", 5, 0);
            NyphrionT1.RequiredItems.Add("NeckTail", 5, 0);
            NyphrionT1.RequiredItems.Add("AncientSeed", 1, 0);
            // 50 arrows per craft from BoneFragments 5, NeckTail 5 and one AncientSeed.
            NyphrionT1.CraftAmount = 50;
            NyphrionT1.Trade.Price = 0;
            NyphrionT1.Trade.Stack = 0;
            NyphrionT1.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionT1.Trade.Trader = Trader.None; 

            // Tier 2 ammo
            var NyphrionT2 = new Item("legendaryweapons", "NyphrionArrowT2_CL", "assets");
            NyphrionT2.Name.English("Toxinstrike Arrows"); 
            NyphrionT2.Description.English("Specially made arrows for Nyphrion, empowered with deadlier poisons."); 
            NyphrionT2.Crafting.Add(CraftingTable.ArtisanTable, 1);
            NyphrionT2.RequiredItems.Add("LinenThread", 5, 0);
            NyphrionT2.RequiredItems.Add("Guck", 5, 0);
            NyphrionT2.RequiredItems.Add("Tar", 5, 0);
            // 50 arrows per craft at the ArtisanTable, using 5 each of LinenThread, Guck and Tar.
            NyphrionT2.CraftAmount = 50;
            NyphrionT2.Trade.Price = 0;
            NyphrionT2.Trade.Stack = 0;
            NyphrionT2.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionT2.Trade.Trader = Trader.None; 

            // Tier 3 ammo
            var NyphrionT3 = new Item("legendaryweapons", "NyphrionArrowT3_CL", "assets");
            NyphrionT3.Name.English("Spirit-Blessed Soul Arrows"); 
            NyphrionT3.Description.English("Specially made arrows for Nyphrion, infused with dryadic soul energy."); 
            NyphrionT3.Crafting.Add(CraftingTable.BlackForge, 1);
            NyphrionT3.RequiredItems.Add("Eitr", 10, 0);
            NyphrionT3.RequiredItems.Add("BonemawSerpentTooth", 10, 0);
            NyphrionT3.RequiredItems.Add("MorgenHeart", 1, 0);
            // 50 arrows per craft; one MorgenHeart covers the whole batch.
            NyphrionT3.CraftAmount = 50;
            NyphrionT3.Trade.Price = 0;
            NyphrionT3.Trade.Stack = 0;
            NyphrionT3.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionT3.Trade.Trader = Trader.None; 

            // Tier 2 ammo
            var NyphrionT2S = new Item("legendaryweapons", "NyphrionArrowScatter_CL", "assets");
            NyphrionT2S.Name.English("Scatterstrike Arrows"); 
            NyphrionT2S.Description.English("Specially made arrows for Nyphrion, a more high power focused arrow for direct combat."); 
            // Scatter arrows use the BlackForge, like the tier 3 arrows, and one Mandible covers
            // 50 of them.
            NyphrionT2S.Crafting.Add(CraftingTable.BlackForge, 1);
            NyphrionT2S.RequiredItems.Add("Eitr", 15, 0);
            NyphrionT2S.RequiredItems.Add("Crystal", 25, 0);
            NyphrionT2S.RequiredItems.Add("Mandible", 1, 0);
            NyphrionT2S.CraftAmount = 50;
            NyphrionT2S.Trade.Price = 0;
            NyphrionT2S.Trade.Stack = 0;
            NyphrionT2S.Trade.RequiredGlobalKey = "defeated_bonemass";
            NyphrionT2S.Trade.Trader = Trader.None; 

            // Sound effects
            var AoeSound = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_Aoe");
            var SuperAoeSound = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_AoeSuper");
            var AscendedStrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_AscendedStrike");
            var BasicStrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_BasicStrike");
            var Block = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_Block");
            var BSShred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_Shred");
            var Critical = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_Critical");
            var SpecialStrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_SpecialStrike");
            var Slash = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_BasicSound");
            var Thunderclap = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_SpecialSound");
            var BasicStrikeSpecial = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_BasicStrikeSpecial");
            var DelayedSound = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Avrinn_DelayedSound");
            
            // The groups from here follow one weapon each, marked by a name prefix. The prefix is
            // only part of the object's name in the bundle; the library does not group by it.
            var deave = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_AoeSuper");
            var dbasicslash = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_BasicSlash");
            var dbasicslashspec = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_BasicSlashSpecial");
            var dspecialstrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_SpecialStrike");
            var dspecialstrikemega = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_SpecialStrikeMega");
            var dblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_Block");
            var dadrenaline = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "DaveAdrenaline");
            var dshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_Shred");
            var dthrust = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_Discharge");
            var dspecslash = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_StrikingSlash");
            var dspecslashdelayed = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_StrikingSlashDelayed");
            var dspecslashsound = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Dave_ThrustSpecialSound");

            // The Quel'Talia group uses both the Talia_ and Taliaeth_ prefixes. Each name is
            // registered as written.
            var taliaadrenaline = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Talia_Adrenaline");
            var taliabasicstrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Talia_BasicStrike");
            var taliaascended = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Talia_AwakenedStrike");
            var taliablock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Talia_Block");
            var taliashred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Talia_Shred");
            var taliabasicnote = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Taliaeth_BasicSound");
            var taliaspecialnote = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Taliaeth_SpecialSound");
            var taliaspecialstrike = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Taliaeth_RingedStrike");
            var taliasong = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Taliaeth_SomberSong");
            var taliaprojectile = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Taliaeth_Projectile");

            // Hastiel
            var hprojectile = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Hastiel_Projectile");
            // Hastiel's calls are only wrapped across lines for width; each is the same
            // bundle-then-prefab registration as above.
            var hastielragebornprojectile = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "HastielRageborn_Projectile");
            var hadrenaline = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Hastiel_Adrenaline");
            var hbasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Hastiel_BasicStrike");
            var hspecialstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Hastiel_SpecialStrike");
            var hblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Hastiel_Block");
            var hshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Hastiel_Shred");
            var hbasicnote = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Hastiel_BasicSound");
            var hspecialnote =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Hastiel_SpecialSound");
            var hastielwarcry =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Hastiel_Warcry");
            var haoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Hastiel_Aoe");

            // Ignavius
            var iprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_ProjectileInfernal");
            // IgnaviusCrystals and the IgnaviusCrystal_ names below are separate objects, each
            // registered under its own exact name.
            var ialerted =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "IgnaviusCrystals");
            // This name contains a space and is passed exactly as written.
            var irageprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Molten Shards");
            var ibasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_BasicStrike");
            var ibasicnote =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_BasicSound");
            var ispecialnote =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_SpecialSound");
            var iwardrums =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_WarDrums");
            var iadrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_Adrenaline");
            var iblock =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_Block");
            var iinfernal =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_InfernalStrike");
            var ishred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ignavius_Shred");
            var icrystnote =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "IgnaviusCrystal_BasicHit");
            var idestroyed =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "IgnaviusCrystal_Destroyed");
            var ismash = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ignavius_SpecialSmash");
            var iduplicatefear =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ignavius_ProjectileDuplicate");
            var iaoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ignavius_Aoe");

            // Seravi
            var sprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_Projectile");
            // Seravi's group registers paired objects, 1 and 2, one call each.
            var sprojectiledup =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_ProjectileDuplicate");
            var sadrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_Adrenaline");
            var sbasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_BasicStrike1");
            var sbasicstrike2 =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_BasicStrike2");
            var sblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Seravi_Block");
            var sdeificstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_DeificStrike1");
            var sdeificstrike2 =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_DeificStrike2");
            var sshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Seravi_Shred");
            var sholychoir = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Seravi_Holychoir");
            var sslashsounds =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_Slashsounds");
            var sdeificstrikenote =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Seravi_SpecialSound");

            // Ziralux
            var zprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_Projectile");
            // Ziralux's projectiles, splinter and sounds follow the same one-call-per-object
            // pattern.
            var zprojectiledup =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_ProjectileDuplicate");
            var zsplinter1 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ziralux_Splinter");
            var zadrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_Adrenaliine");
            var zbasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_BasicStrike");
            var zblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ziralux_Block");
            var zspecialstrike1 =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_NormalSpecialStrike");
            var zspecialstrike2 =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_ScatterLightning");
            var zshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ziralux_Shred");
            var zspecialstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_SpecialStrike");
            var zbasicsound = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ziralux_BasicSound");
            var zspecialsound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_SpecialSound");
            var ztigercries =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ziralux_TigerCries");

            // Excevior
            var eprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_Projectile");
            // Excevior's group, registered from the same bundle.
            var eadrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_Adrenaline");
            var ebasicshred =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_BasicShred");
            var ebasicspecialstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_BasicSpecialStrike");
            var ebasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_BasicStrike");
            var eblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Excevior_Block");
            var eshredspecial =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_ShredSpecial");
            var especialstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_SpecialStrike");
            var ebasicsound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_BasicSound");
            var escreech =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_SinisterSong");
            var especialsound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Excevior_SpecialSound");

            // Mavanhar
            var maoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Mavanhar_Aoe");
            // Mavanhar's group, registered from the same bundle.
            var mprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_Projectile");
            var mbasicsound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_SpecialBasicSound");
            var mwarsong =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_Warsong");
            var madrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_Adrenaline");
            var mbasicspecialstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_BasicSpecialStrike");
            var mbasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_BasicStrike");
            var mbasicstrikeaoe =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Mavanhar_BasicStrikeAoe");
            var mblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Mavanhar_Block");
            var mshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Mavanhar_Shred");

            // Nyphrion
            var naoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_Aoe");
            // Nyphrion_Aoe above and Nyphrion_AoeProjectile below are distinct objects, each
            // registered by its own name; the four numbered arrows follow in number order.
            var nsplinter = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_Splinter");
            var narrow1 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_ProjectileArrow1");
            var narrow2 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_ProjectileArrow2");
            var narrow3 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_ProjectileArrow3");
            var narrow4 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_ProjectileArrow4");
            var nshot = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_BowSound");
            var nspecialshot = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Nyphrion_PoisonHiss");
            var naoeprojectile =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Nyphrion_AoeProjectile");
            var nshredaoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_BasicStrikeAoe");
            var nblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_Block");
            var nexplosion = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Nyphrion_Explosion");
            var nspecialstrikesound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Nyphrion_Shot");
            var nshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Nyphrion_Shred");

            // Ravalon
            var rbolt1 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_ProjectileBolt1");
            // Ravalon's numbered bolts are registered one by one; the fourth appears later in the
            // group.
            var rbolt2 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_ProjectileBolt2");
            var rbolt3 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_ProjectileBolt3");
            var rexplosion = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Ravalon_ExplosionSound");
            var rshotsound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Ravalon_ShotSound");
            var rsmallaoe = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Ravalon_SmallAoeSound");
            var rspecialstrikesound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ravalon_SpecialSound");
            var raoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_AoeProjectile");
            var rblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_Block");
            var rspecialfire = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Ravalon_FiringShot");
            var rshredaoe =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ravalon_Shred");
            var rultra = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_UltraExplosion");
            var rbolt4 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Ravalon_ProjectileBolt4");
            var rexplosion4 =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Ravlon_BreakingBoom");

            // Prisvallia
            var pbasic1 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Projectile1");
            // Prisvallia's group. The names are passed as spelled, with PrivalliaCrystals
            // registered under that exact string.
            var pbasic2 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Projectile2");
            var pbasic3 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Projectile3");
            var plaser = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Laser");
            var pcrystal = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "PrisvalliaCrystal_Destroyed");
            var pcrystalhit =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "PrisvalliaCrystal_BasicHit");
            var plaserblast = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Prisvallia_LaserLaunch");
            var pblock = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Block");
            var padrenaline =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Prisvallia_Adrenaline");
            var paoe = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Shimmersong");
            var pspecialchimesound =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Prisvallia_MagicSpecialSound");
            var pshred = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Shred");
            var pbasicstrike =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Prisvallia_BasicStrike");
            var pspecialbasic =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Prisvallia_Launch");
            var pspecialexplosion =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "Prisvallia_LaunchSpecial");
            var pexplosion1 = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Prisvallia_Explosion1");
            var pexplosion2 = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"), "Prisvallia_Explosion2");
            var pcrystals =
                PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                    "PrivalliaCrystals");
            var pcrystal2 = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Prisvallia_Aoe");
            
            // Begin fetching Vanilla sound effects.
            
            // Arrow sound (impact)
            var vanillaArrowImpactSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_arrow_hit");
            // Halberd in-use sound
            var vanillaHalberdSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_atgeir_attack");
            // Axe sound (impact)
            var vanillaAxeImpactSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_axe_hit");
            // Axe sound (swing)
            var vanillaAxeSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_axe_swing");
            // Battleaxe sound
            var vanillaBattleAxeSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_battleaxe_swing_wosh");
            // Bomb launch sound
            var vanillaBombSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_bomb_throw");
            // Bow sound
            var vanillaDrawSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_bow_draw");
            // Carapace sword sound
            var vanillaCarapaceSwordSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_claw_swing");
            // Club sound (impact)
            var vanillaClubImpactSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_club_hit");
            // Club sound (swing)
            var vanillaClubSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_club_swing");
            // Firestaff launch
            var vanillaFirestaffLaunchSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_firestaff_launch");
            // Icestaff destroyed
            var vanillaIceDestroyedSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_ice_destroyed");
            // Icestaff hit
            var vanillaIceHitSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_ice_hit");
            // Icestaff launch
            var vanillaIceLaunchSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_icestaff_start");
            // Knife sound
            var vanillaKnifeSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_knife_swing");
            // Krom's sword sound
            var vanillaKromSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_Kromsword_swing");
            // Metal blocked sound
            var vanillaMetalBlockSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_metal_blocked");
            // Metal shield blocked sound
            var vanillaMetalShieldBlockSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_metal_shield_blocked");
            // Sword sound (impact)
            var vanillaSwordImpactSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_Sword_Hit");
            // Sword sound (swinging)
            var vanillaSwordSwingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_sword_swing");
            // Unarmed sound
            var vanillaUnarmedSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_unarmed_swing");
            // Wood shield blocked sound
            var vanillaWoodBlockingSound = PrefabManager.RegisterPrefab(
                PrefabManager.RegisterAssetBundle("legendaryweapons", "assets"),
                "Vanilla_wood_blocked");

            // Patch any postfixes in the harmony file.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Reflection over this same assembly finds every class marked with Harmony patch
            // attributes and applies it under this plugin's Harmony ID, after all the items and
            // prefabs above are declared.
            _harmony.PatchAll(assembly);
            // Started last, so the lock entry bound at the top of Awake already exists when a file
            // change triggers a reload.
            SetupWatcher();
        }

        /// <summary>
        /// Unity calls this when the plugin's object is destroyed. The save writes the current
        /// value of each bound entry back to the config file.
        /// </summary>
        private void OnDestroy()
        {
            Config.Save();
        }

        /// <summary>
        /// Held for as long as the plugin lives: a watcher that nothing holds may be collected,
        /// and its events stop with it.
        /// </summary>
        private FileSystemWatcher _watcher = null!;

        private void SetupWatcher()
        {
            // Assigned to the field in the same statement so the watcher stays referenced. It
            // watches the BepInEx config folder, filtered to this plugin's file name.
            FileSystemWatcher watcher = _watcher = new FileSystemWatcher(Paths.ConfigPath, ConfigFileName);
            // Changed, Created and Renamed all share one handler. Deleted has no handler, so
            // removing the file leaves the loaded values in place.
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            // With subdirectories included, a file of the same name in any subfolder also raises
            // events. The handler still reloads the plugin's own file, not the one that changed.
            watcher.IncludeSubdirectories = true;
            // Routes the events through BepInEx's synchronizing object, so the handler runs on the
            // Unity main thread, where game code reads the config entries, rather than on a pool
            // thread.
            watcher.SynchronizingObject = ThreadingHelper.SynchronizingObject;
            // Turned on last, after all handlers and options are set, so no event is raised while
            // the watcher is only partly configured.
            watcher.EnableRaisingEvents = true;
        }
        
        /// <summary>
        /// Ignores which file or event fired and simply reloads the plugin's config from its full
        /// path. A Renamed event also fires when the file is renamed away; that case reaches the
        /// existence check and stops there.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            if(!File.Exists(ConfigFileFullPath)) return;
            try
            {
                AscendedArsenalLogger.LogDebug("ReadConfigValues called");
                // Reload re-reads the whole file into each bound entry, the lock toggle included.
                Config.Reload();
            }
            catch
            {
                // Any exception from the reload ends here: the exception's own message is not
                // logged, only the file name and a hint to check spelling and format.
                AscendedArsenalLogger.LogError($"There was an issue loading your {ConfigFileName}");
                AscendedArsenalLogger.LogError("Please check your config entries for spelling and format!");
            }
        }
        
        #region ConfigOptions

        /// <summary>
        /// Bound in Awake before ConfigSync.AddLockingConfigEntry receives it, so it must not be
        /// read before Awake runs; null! only silences the nullability warning until then. When it
        /// is On, the sync library lets only server admins change synced values.
        /// </summary>
        private static ConfigEntry<Toggle> _serverConfigLocked = null!;
        private static ConfigEntry<Toggle> _recipeIsActiveConfig = null!;

        /// <summary>
        /// Binds one entry and registers it for syncing. With the lock toggle's description "If on,
        /// ..." and the default true flag, the stored description ends in " [Synced with Server]";
        /// passing false gives " [Not Synced with Server]" instead.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            // Builds a new description with the suffix added, carrying over the acceptable values
            // and tags unchanged.
            ConfigDescription extendedDescription =
                new(
                    description.Description +
                    (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"),
                    description.AcceptableValues, description.Tags);
            // Config.Bind returns the existing entry if this section and key were already bound.
            // Otherwise it takes the file's stored value when there is one, falling back to value
            // as the default.
            var configEntry = Config.Bind(group, name, value, extendedDescription);

            // Each entry made here joins ConfigSync, including those marked not synchronized. The
            // flag on the next line decides whether the server's value is applied to it.
            SyncedConfigEntry<T> syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            // Returns the BepInEx entry rather than the sync wrapper, so callers read and write
            // values through the usual ConfigEntry API.
            return configEntry;
        }

        /// <summary>
        /// String overload used by Awake for the lock toggle. It wraps the text in a
        /// ConfigDescription with no acceptable-value range and no tags, then defers to the
        /// overload above.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting = true) 
            => config(group, name, value, new ConfigDescription(description), synchronizedSetting);

        #endregion
    }
}
