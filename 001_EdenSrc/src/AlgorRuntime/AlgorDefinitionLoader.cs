/*
 * Builds the name-to-definition map from plug-in assemblies in the executable's directory, loading
 * each matching file and keeping every type derived from AlgorBase under its simple type name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using QualaTro.Algor;
using System.Text.RegularExpressions;
using System.Reflection;
using System.IO;
using Eden.Src.Utils;

namespace Eden.Src.AlgorRuntime
{
    /// <summary>
    /// Scans the executable's directory for plug-in assemblies whose names match
    /// QualaTro.Algor.*.dll or QualaTro.Report.*.dll.
    /// </summary>
    public static class AlgorDefinitionLoader
    {
        /// <summary>
        /// Tested against the full file path, so any directory prefix passes: only the end is
        /// anchored, and (.)+ needs at least one character between the Algor or Report part and
        /// .dll.
        /// </summary>
        private static readonly Regex AlgorAssemblyNamePattern = new Regex(@"Telbetix\.Eden\.(Algor|Report)\.(.)+\.dll$");

        public static IDictionary<String, AlgorDefinition> Load()
        {
            return Load(LocalAppPathProvider.GetExecutableDirectory());
        }

        private static IDictionary<string, AlgorDefinition> Load(string directory)
        {
          // ToDictionary throws when two types share a simple name, even across assemblies, and
          // load or GetTypes failures also propagate to the caller.
          return Directory.GetFiles(directory)
                         .Where(x => { return AlgorAssemblyNamePattern.IsMatch(x); })
                         .Select(x => { return new { x, assembly = Assembly.LoadFile(x) }; })
                         .SelectMany(a => a.assembly.GetTypes(), (a, type) => new { assemblyInfo = a, type })
                         .Where(a => a.type.IsSubclassOf(typeof(AlgorBase)))
                         .Select(a => { return new AlgorDefinition(a.type.Name, a.type); })
                         .ToDictionary(x => x.Name, x => x);
        }
    }
}
