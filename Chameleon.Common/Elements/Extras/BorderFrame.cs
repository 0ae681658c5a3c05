namespace Chameleon.Common.Elements.Extras
{
    /// <summary>
    ///     A frame drawn around a text.
    /// </summary>
    public class BorderFrame
    {
    }
}
