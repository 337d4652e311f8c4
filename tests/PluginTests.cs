// Patches and Plugin.instance last for the whole run: the plug-in is loaded once, in a fresh folder.
using BepInEx.Configuration;
using IniParser;
using IniParser.Model;
using Milkstone.Logic.Buffs;
using System.Reflection;
using VanillaNerf;
using Xunit;

public class PluginTests {
    /// <summary>
    /// Holds the cfg as it was written to disk right after Awake, before any test changes a
    /// setting.
    /// </summary>
    private static readonly IniData cfgAfterLoad;

    /// <summary>
    /// Runs once, before the first test of the class. Moving into a new temporary folder makes the
    /// relative config path resolve there, so an old cfg cannot change the defaults that are read.
    /// </summary>
    static PluginTests() {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Plugin plugin = (Plugin)Activator.CreateInstance(typeof(Plugin), true);
        typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        // ReadFile needs the file to exist, and the stub writes it only when an entry's Value is
        // set, so this also checks that Awake set both entries.
        cfgAfterLoad = new FileIniDataParser().ReadFile(plugin.Config.ConfigFilePath);
    }

    [Fact]
    public void LoadingBindsBothSettingsAtTheirDefault() {
        Assert.NotNull(Plugin.instance);
        Assert.Equal("0.85", cfgAfterLoad["Creature"]["Difficulty"]);
        Assert.Equal("0.85", cfgAfterLoad["Investigator"]["Difficulty"]);
    }

    /// <summary>
    /// A setting above 1 is expected to apply as 1 and one below 0 as 0, so 1.2 gives 1 and -0.5
    /// gives 0.
    /// </summary>
    [Theory, InlineData(0.85f, 0.85f), InlineData(1.2f, 1f), InlineData(-0.5f, 0f)]
    public void CreatureNerf(float setting, float applied) {
        AssertNerf(Plugin.instance.creatureDifficulty, setting, applied, 7,
            local => new MonsterData(new MonsterController { IsLocal = local }, new MonsterClothingDefinition(), new TotemDefinition()));
    }

    [Theory, InlineData(0.85f, 0.85f), InlineData(1.2f, 1f), InlineData(-0.5f, 0f)]
    public void InvestigatorNerf(float setting, float applied) {
        AssertNerf(Plugin.instance.investigatorDifficulty, setting, applied, 8,
            local => new SurvivorData(new SurvivorController { IsLocal = local }, new SurvivorClothingDefinition(), new FlashlightDefinition()));
    }

    private static void AssertNerf(ConfigEntry<float> entry, float setting, float applied, int statCount, Func<bool, object> build) {
        // The entry is shared by all cases and keeps its value afterwards, so each case sets its
        // own value first.
        entry.Value = setting;
        Assert.All(Stats(build(false)), stat => Assert.Empty(stat.Buffs));
        Stat[] stats = Stats(build(true));
        // 7 and 8 are the numbers of Stat fields on MonsterData and SurvivorData. A field added to
        // either class fails this check until the count is changed.
        Assert.Equal(statCount, stats.Length);
        Assert.All(stats, stat => Assert.Equal(new BuffFloat(BuffTypes.Percent_Stacked, applied), Assert.Single(stat.Buffs)));
        // The entry itself must end up holding the clamped value, not the one just set.
        Assert.Equal(applied, entry.Value);
    }

    private static Stat[] Stats(object data) => data.GetType().GetFields().Select(field => (Stat)field.GetValue(data)).ToArray();
}
