/*
 * Keeps the static name-to-definition map that AlgorDefinitionLoader fills on a background thread.
 * Initialise starts that thread and Join blocks until it ends; until then GetDefinition returns
 * null and Count is 0. Initialise can succeed only once, since a Thread object cannot be started
 * twice.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Eden.Src.AlgorRuntime
{
    public static class AlgorDefinitionHolder
    {
        private static IDictionary<string, AlgorDefinition> algorDefinitions = new Dictionary<string, AlgorDefinition>();

        private static readonly Thread thread = new Thread(ReadAlgorDefinitions);
        public static void Initialise()
        {
            LoadAppDomain();
        }

        public static void Unload()
        {
            algorDefinitions.Clear();
        }

        public static AlgorDefinition GetDefinition(string name)
        {
            if (!algorDefinitions.TryGetValue(name, out AlgorDefinition algorDefinition))
            {
                return null;
            }

            return algorDefinition;
        }


        private static void LoadAppDomain()
        {
            thread.Start();
        }

        private static void ReadAlgorDefinitions()
        {
            try
            {
                // The loaded map replaces the field as a whole. A failed load is only traced, and
                // the earlier empty map stays in place.
                algorDefinitions = AlgorDefinitionLoader.Load();
            }
            catch (Exception ex)
            {
                Trace.TraceError("Loading algorithm definitions failed: " + ex);
            }
        }

        public static void Join()
        {
            thread.Join();
        }

        public static int Count => algorDefinitions.Count;
    }
}
