// Small working replacement for the LocalizationManager library: a plugin's language files become words in the game's Localization.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BepInEx;
using YamlDotNet.Serialization;

namespace LocalizationManager
{
    public static class Localizer
    {
        /// <summary>
        /// For the game's selected language, the calling plugin's embedded translations/English.yml
        /// and translations/&lt;Language&gt;.yml, then users' &lt;ModName&gt;.English.yml and
        /// &lt;ModName&gt;.&lt;Language&gt;.yml under the BepInEx folder. Later files win.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load()
        {
            Assembly plugin = Assembly.GetCallingAssembly();
            string modName = plugin.GetTypes().Select(type => type.GetCustomAttribute<BepInPlugin>()).First(metadata => metadata != null)!.Name;
            string[] languages = new[] { "English", Localization.instance.GetSelectedLanguage() }.Distinct().ToArray();
            List<string> files = new();
            foreach (string language in languages)
            {
                string? resourceName = plugin.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith($"translations.{language}.yml"));
                if (resourceName == null) continue;
                using StreamReader reader = new(plugin.GetManifestResourceStream(resourceName)!);
                files.Add(reader.ReadToEnd());
            }
            if (Directory.Exists(Paths.BepInExRootPath))
            {
                files.AddRange(languages.SelectMany(language =>
                    Directory.GetFiles(Paths.BepInExRootPath, $"{modName}.{language}.yml", SearchOption.AllDirectories)).Select(File.ReadAllText));
            }
            IDeserializer yaml = new DeserializerBuilder().Build();
            foreach (string file in files)
            {
                foreach ((string key, string text) in yaml.Deserialize<Dictionary<string, string>?>(file) ?? new())
                {
                    Localization.instance.AddWord(key, text);
                }
            }
        }
    }
}
