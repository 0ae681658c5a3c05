/*
 * Where a PagerElement with WithIndicator set places its page indicator.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum PagerIndicatorPosition
    {
        Top,
        Bottom
    }
}
