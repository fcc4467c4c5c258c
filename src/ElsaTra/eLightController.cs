/*
 * Numbers the supported light controller types; NONE, at -1, marks no controller.
 */
namespace ElsaTra
{
    public enum eLightController
    {
        NONE = -1,
        L_LIGHT = 0,
        NOATEK = 1,
        LVS = 2,
    }
}
