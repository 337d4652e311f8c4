// Stand-in for the game (it can't be had here), with no game rules: a stat only keeps its buffs.
using Milkstone.Logic.Buffs;

public class MonsterController { public bool IsLocal { get; set; } }
public class SurvivorController { public bool IsLocal { get; set; } }
public class MonsterClothingDefinition { }
public class TotemDefinition { }
public class SurvivorClothingDefinition { }
public class FlashlightDefinition { }

public class MonsterData {
    public MonsterData(MonsterController controller, MonsterClothingDefinition clothing, TotemDefinition totem) { }
    public readonly Stat Horror = new(), Instinct = new(), Power = new(), Resistance = new(), Speed = new(), Strength = new(), Totems = new();
}

public class SurvivorData {
    public SurvivorData(SurvivorController controller, SurvivorClothingDefinition clothing, FlashlightDefinition flashlight) { }
    public readonly Stat Bravery = new(), Endurance = new(), Exploration = new(), FlashlightBattery = new(), FlashlightRange = new(), Speed = new(), Stealth = new(), Vitality = new();
}

namespace Milkstone.Logic.Buffs {
    public enum BuffTypes { Percent_Stacked }

    public record BuffFloat(BuffTypes Type, float Value);

    public class Stat {
        public readonly List<BuffFloat> Buffs = new();

        public void AddBuff(BuffFloat buff) { Buffs.Add(buff); }
    }
}
