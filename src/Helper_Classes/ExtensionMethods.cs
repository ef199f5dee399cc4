using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Helper_Classes
{
    /// <summary>
    /// Extension methods for framework and tree types used by the archive.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// The files of a folder (not its sub-folders) that match any of the patterns, e.g.
        /// "*.osr".
        /// </summary>
        public static IEnumerable<FileInfo> GetFilesByExtensions(this DirectoryInfo directory, params string[] patterns)
        {
            return patterns.SelectMany(pattern => directory.GetFiles(pattern, SearchOption.TopDirectoryOnly));
        }

        /// <summary>
        /// True when a node in the list has exactly this text.
        /// </summary>
        public static bool ContainsNodeByText(this IList<RadTreeNode> nodes, string text)
        {
            return nodes.Any(node => string.Equals(node.Text, text, StringComparison.Ordinal));
        }
    }
}
