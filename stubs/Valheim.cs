// Plain stand-in for the game Valheim: the lists that mods add to and the game's own prefabs that the plugin names.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance = null!;
    public List<GameObject> m_prefabs = new();

    /// <summary>
    /// Makes the game's content, listed in valheim-prefabs.txt, as blank prefabs with the game's
    /// component for each kind.
    /// </summary>
    private void Awake()
    {
        instance = this;
        using StreamReader content = new(typeof(ZNetScene).Assembly.GetManifestResourceStream("Stubs.valheim-prefabs.txt")!);
        string kind = "";
        while (content.ReadLine() is { } line)
        {
            if (line.StartsWith('#')) continue;
            if (line.StartsWith('['))
            {
                kind = line;
                continue;
            }
            GameObject prefab = new(line);
            _ = kind switch
            {
                "[items]" => prefab.AddComponent<ItemDrop>(),
                "[creatures]" => prefab.AddComponent<CharacterDrop>(),
                _ => (Component)prefab.AddComponent<CraftingStation>(),
            };
            m_prefabs.Add(prefab);
        }
    }

    public GameObject? GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance = null!;
    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();

    private void Awake()
    {
        instance = this;
        m_items.AddRange(ZNetScene.instance.m_prefabs.FindAll(prefab => prefab.GetComponent<ItemDrop>() != null));
    }

    public GameObject? GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();

    public class ItemData
    {
        public SharedData m_shared = new();

        public class SharedData
        {
            public string m_name = "";
            public string m_description = "";
        }
    }
}

public class CraftingStation : MonoBehaviour
{
}

public class CharacterDrop : MonoBehaviour
{
    public List<Drop> m_drops = new();

    public class Drop
    {
        public GameObject m_prefab = null!;
        public float m_chance = 1f;
        public int m_amountMin = 1;
        public int m_amountMax = 1;
    }
}

public class Recipe
{
    public ItemDrop m_item = null!;
    public int m_amount = 1;
    public bool m_enabled = true;
    public CraftingStation? m_craftingStation;
    public int m_minStationLevel = 1;
    public Piece.Requirement[] m_resources = [];
}

public class Piece : MonoBehaviour
{
    public class Requirement
    {
        public ItemDrop m_resItem = null!;
        public int m_amount = 1;
        public int m_amountPerLevel = 1;

        /// <summary>
        /// The game's rule: the full amount to craft, then the per-level amount times the levels
        /// gained above the first.
        /// </summary>
        public int GetAmount(int qualityLevel) => qualityLevel <= 1 ? m_amount : (qualityLevel - 1) * m_amountPerLevel;
    }
}

public class Localization
{
    public static Localization instance { get; } = new();

    private readonly Dictionary<string, string> _words = new();
    private string _language = "English";

    public string GetSelectedLanguage() => _language;

    public void SetLanguage(string language) => _language = language;

    public void AddWord(string key, string text) => _words[key] = text;

    /// <summary>
    /// Replaces each $key with its word; a key with no word stays as written.
    /// </summary>
    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", match => _words.GetValueOrDefault(match.Groups[1].Value, match.Value));
}
