namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     Shows its elements as cells in rows of ColumnCount.
    /// </summary>
    public class GridElement : ContainerElementBase
    {
        public int ColumnCount { get; set; }
    }
}
