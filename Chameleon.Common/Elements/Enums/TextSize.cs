/*
 * The size given to a TextElement's text, from Small to Large.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum TextSize
    {
        Small,
        Medium,
        Large
    }
}
