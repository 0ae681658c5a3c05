/*
 * The direction in which a ContainerElement lays out its elements.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum LayoutOrientation
    {
        Vertical,
        Horizontal
    }
}
