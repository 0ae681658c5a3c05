/*
 * Shared, read-only colour instances, four opaque (alpha 255) and one fully transparent; Color's
 * channels have only getters, so no user can change them.
 */
namespace Chameleon.Common.UI
{
    /// <summary>
    ///     Named colours.
    /// </summary>
    public static class Colors
    {
        public static readonly Color Black = new Color(0, 0, 0, 255);

        public static readonly Color White = new Color(255, 255, 255, 255);

        public static readonly Color Gray = new Color(128, 128, 128, 255);

        public static readonly Color DarkBlue = new Color(0, 0, 139, 255);

        public static readonly Color Transparent = new Color(0, 0, 0, 0);
    }
}
