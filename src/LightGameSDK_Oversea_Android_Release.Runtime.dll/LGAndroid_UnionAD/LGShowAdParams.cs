/*
 * Show-time options: a scene type and a custom scene string.
 */
namespace FenvaDex.Union
{
    public class LGShowAdParams
    {
        public LGRitScenesType RitScenesType;
        public string CustomRitScenes;
    }
}
