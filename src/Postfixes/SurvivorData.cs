/*
 * Runs after each SurvivorData constructor and acts only for the local player's investigator. It
 * clamps the investigator setting into 0–1, writes it back to the config entry, then adds one
 * Percent_Stacked buff with that value to eight stats, including both flashlight values.
 */
using Milkstone.Logic.Buffs;

namespace VanillaNerf.Postfixes {

    public static class SurvivorData {

        /// <summary>
        /// Harmony passes the constructor's first argument as __0 and the newly built object as
        /// __instance.
        /// </summary>
        public static void Constructor(SurvivorController __0, global::SurvivorData __instance) {
            // This function is only to configure the LocalPlayer.
            if (!__0.IsLocal) { return; }

            if (Plugin.instance.investigatorDifficulty.Value > 1) { Plugin.instance.investigatorDifficulty.Value = 1; }
            if (Plugin.instance.investigatorDifficulty.Value < 0) { Plugin.instance.investigatorDifficulty.Value = 0; }

            BuffFloat difficulty = new BuffFloat(BuffTypes.Percent_Stacked, Plugin.instance.investigatorDifficulty.Value);
            __instance.Bravery.AddBuff(difficulty);
            __instance.Endurance.AddBuff(difficulty);
            __instance.Exploration.AddBuff(difficulty);
            __instance.FlashlightBattery.AddBuff(difficulty);
            __instance.FlashlightRange.AddBuff(difficulty);
            __instance.Speed.AddBuff(difficulty);
            __instance.Stealth.AddBuff(difficulty);
            __instance.Vitality.AddBuff(difficulty);
        }
    }
}
