/*
 * Binds two difficulty settings and, once Unity calls Awake, attaches postfix methods to the
 * MonsterData and SurvivorData constructors. The constructor binds the settings and creates the
 * Harmony instance before Awake runs, and the postfixes later read the settings through the static
 * instance.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using System.Reflection;
using VanillaNerf.Postfixes;

namespace VanillaNerf {
    [BepInPlugin("com.dalrobex.vanillanerf", "Vanilla Nerf", "1.0.0")]
    public class Plugin : BaseUnityPlugin {

        public static Plugin instance;
        public readonly ConfigEntry<float> creatureDifficulty;
        public readonly ConfigEntry<float> investigatorDifficulty;
        private readonly Harmony harmony;

        private void Awake() {
            // Set before patching, because the postfixes reach the settings only through this
            // field and could run as soon as a patched constructor does.
            instance = this;

            // Set patches.
            harmony.Patch(typeof(global::MonsterData).GetConstructor(new[] { typeof(MonsterController), typeof(MonsterClothingDefinition), typeof(TotemDefinition) }), null, new HarmonyMethod(typeof(Postfixes.MonsterData).GetMethod("Constructor")));
            harmony.Patch(typeof(global::SurvivorData).GetConstructor(new[] { typeof(SurvivorController), typeof(SurvivorClothingDefinition), typeof(FlashlightDefinition) }), null, new HarmonyMethod(typeof(Postfixes.SurvivorData).GetMethod("Constructor")));
        }

        private Plugin() {
            creatureDifficulty = Config.Bind("Creature", "Difficulty", 0.85f, "0.85 = Easy, 0.95 = Normal, 1 = Hard. This value is capped from 0 - 1 to avoid cheating.");
            investigatorDifficulty = Config.Bind("Investigator", "Difficulty", 0.85f, "0.85 = Easy, 0.95 = Normal, 1 = Hard. This value is capped from 0 - 1 to avoid cheating.");

            // Patches are registered under the plugin's own GUID.
            harmony = new Harmony(Info.Metadata.GUID);
        }
    }
}
