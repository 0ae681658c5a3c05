namespace Chameleon.Common.Elements.Interface
{
    /// <summary>
    ///     An element of a window.
    /// </summary>
    public interface IElement
    {
    }
}
