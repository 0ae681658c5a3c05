/*
 * Exposes the assemblies holding a block's views and view models.
 */
using System.Reflection;

namespace Chameleon.Core.Blocks
{
    public interface IBlock
    {
        Assembly ViewAssembly { get; }
        Assembly ViewModelAssembly { get; }
    }
}
