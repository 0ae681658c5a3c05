/*
 * How a TextElement aligns its text: left or centred.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum TextAlignment
    {
        Left,
        Center
    }
}
