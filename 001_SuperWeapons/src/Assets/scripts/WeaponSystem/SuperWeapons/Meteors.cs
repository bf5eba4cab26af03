/*
 * Declares an empty Meteors class in the super weapons namespace.
 */
namespace Assets.scripts.WeaponSystem.SuperWeapons
{
    class Meteors
    {
    }
}
