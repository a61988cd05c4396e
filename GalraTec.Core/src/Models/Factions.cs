/*
 * Gives integer ids to six named factions and gathers them into the Criminals set, so membership
 * can be tested in constant time.
 */
namespace GalraTec.Core.Models;

internal static class Factions
{
    public const int Guristas = 500010;
    public const int Angels = 500011;
    public const int BloodRaiders = 500012;
    public const int Sanshas = 500019;
    public const int Serpentis = 500020;
    public const int Deathless = 500029;

    public static readonly HashSet<int> Criminals = new()
    {
        Guristas, Angels, BloodRaiders, Sanshas, Serpentis, Deathless
    };
}
