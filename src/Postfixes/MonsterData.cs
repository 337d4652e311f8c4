/*
 * Runs after each MonsterData constructor and acts only for the local player's creature. It clamps
 * the creature setting into 0–1, writes the clamped value back to the config entry, then adds one
 * Percent_Stacked buff with that value to seven stats.
 */
using Milkstone.Logic.Buffs;

namespace VanillaNerf.Postfixes {

    public static class MonsterData {

        public static void Constructor(MonsterController __0, global::MonsterData __instance) {
            // This function is only to configure the LocalPlayer.
            if (!__0.IsLocal) { return; }

            // Example: a setting of 1.2 is stored back as 1, and -0.5 as 0.
            if (Plugin.instance.creatureDifficulty.Value > 1) { Plugin.instance.creatureDifficulty.Value = 1; } 
            if (Plugin.instance.creatureDifficulty.Value < 0) { Plugin.instance.creatureDifficulty.Value = 0; } 

            BuffFloat difficulty = new BuffFloat(BuffTypes.Percent_Stacked, Plugin.instance.creatureDifficulty.Value);
            __instance.Horror.AddBuff(difficulty);
            __instance.Instinct.AddBuff(difficulty);
            __instance.Power.AddBuff(difficulty);
            __instance.Resistance.AddBuff(difficulty);
            __instance.Speed.AddBuff(difficulty);
            __instance.Strength.AddBuff(difficulty);
            __instance.Totems.AddBuff(difficulty);
        }
    }
}
