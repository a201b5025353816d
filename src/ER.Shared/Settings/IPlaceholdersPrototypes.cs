/*
 * Named, enumerable set of placeholder descriptions that can nest further sets through
 * SubContainers and offers lookup of a placeholder by name.
 */
using System.Collections.Generic;
using ER.Shared.Settings.Common;

namespace ER.Shared.Settings
{
    /// <summary>
    /// Base contract fro placeholders container
    /// </summary>
    public interface IPlaceholdersPrototypes : IEnumerable<IPlaceholderDesc>
    {
        string Name { get; }
        IEnumerable<IPlaceholdersPrototypes> SubContainers { get; }

        IPlaceholderDesc FindPlaceholderByName(string strName);
    }
}
