// Does the loader's part, then the game's, and prints the buffs that the plug-in gave.
using Milkstone.Logic.Buffs;
using System.Reflection;
using VanillaNerf;

// Builds the plug-in as the loader would: the base constructor reads the config first, then the
// private Awake is called by reflection. Passing true lets Activator use a constructor that is not
// public.
Plugin plugin = (Plugin)Activator.CreateInstance(typeof(Plugin), true);
typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);

// Each data type is built once with a local controller and once with a non-local one, so the two
// printouts can be compared.
foreach (bool local in new[] { true, false }) {
    Print($"local {local}, creature", new MonsterData(new MonsterController { IsLocal = local }, new MonsterClothingDefinition(), new TotemDefinition()));
    Print($"local {local}, investigator", new SurvivorData(new SurvivorController { IsLocal = local }, new SurvivorClothingDefinition(), new FlashlightDefinition()));
}
Console.WriteLine($"cfg: {plugin.Config.ConfigFilePath}");

static void Print(string what, object data) {
    Console.WriteLine(what + ":");
    // Every public field is read as a Stat, so a field of any other type would throw an
    // InvalidCastException here.
    foreach (FieldInfo stat in data.GetType().GetFields()) {
        foreach (BuffFloat buff in ((Stat)stat.GetValue(data)).Buffs) { Console.WriteLine($"  {stat.Name}: {buff.Type} {buff.Value}"); }
    }
}
