/*
 * EFFECT_MAX has value 1, one past EFFECT_PRESS, the only effect.
 */
namespace Tizen.TV.Halo
{
    public enum E_EFFECT_TYPE {
        EFFECT_PRESS = 0,
        EFFECT_MAX
    }
}
