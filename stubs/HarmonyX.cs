// Stand-in for HarmonyX's six-argument Patch, which Lib.Harmony lacks: hands on to its real Patch.
using System.Reflection;

namespace HarmonyLib {
    public static class HarmonyX {
        public static MethodInfo Patch(this Harmony harmony, MethodBase original, HarmonyMethod prefix, HarmonyMethod postfix, HarmonyMethod transpiler, HarmonyMethod finalizer, HarmonyMethod ilmanipulator) {
            return harmony.Patch(original, prefix, postfix, transpiler, finalizer);
        }
    }
}
