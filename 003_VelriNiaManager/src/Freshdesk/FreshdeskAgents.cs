/*
 * Fixed numeric agent identifiers kept as long constants, which the compiler copies into each
 * caller at build time.
 */
namespace VelriNia.Manager.Freshdesk
{
    public static class FreshdeskAgents
    {
        public const long NazarGrynkoAtEvvezo = 5008773334;
        public const long DiogoGouveiraAtEvvezo = 5008773392;
        public const long YaroslavDanylchukAtEvvezo = 5008783290;
    }
}
