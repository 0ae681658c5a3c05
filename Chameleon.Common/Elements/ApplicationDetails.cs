namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     What the content service tells of an app.
    /// </summary>
    public class ApplicationDetails
    {
        public string HomePageId { get; set; }
    }
}
