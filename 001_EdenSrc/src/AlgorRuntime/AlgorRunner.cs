/*
 * Runs numbered routines A01, A02 and so on of plug-in objects through reflection. It caches one
 * object per name and keeps a stack of the runs in progress, so a routine can start another by
 * name, or another number on its own object through Run(int). While a method executes,
 * DalvofenBuilder.Algor holds the runtime, and a failure is shown in an error dialog rather than
 * thrown to the caller.
 */
using System.Collections.Generic;
using System;
using QualaTro.Algor;
using Eden.Src.Gui.Dialogs;
using System.Linq;
using Eden.Src.Gui;

namespace Eden.Src.AlgorRuntime
{
    public class AlgorRunner
    {
        private readonly IAlgorEngine engine;
        private readonly IAlgorRuntime runtime;
        private readonly Stack<Tuple<AlgorDefinition, AlgorBase, int>> stackTrace;

        private readonly IDictionary<string, AlgorBase> instances = new Dictionary<string, AlgorBase>();

        public AlgorRunner(IAlgorEngine engine, IAlgorRuntime runtime)
        {
            this.engine = engine;
            this.runtime = runtime;
            stackTrace = new Stack<Tuple<AlgorDefinition, AlgorBase, int>>();
        }

        public void Run(int number)
        {
            if (stackTrace.Count > 0)
            {
                var current = stackTrace.Peek();
                this.Run(current.Item1, current.Item2, number);
            }
        }

        public void Run(string name, int number, bool clearInstance = false)
        {
            // With clearInstance, a fresh object is built and replaces the cached one under that
            // name. An unknown name yields null, and nothing runs.
            AlgorBase instance = clearInstance ? CreateInstance(name) : GetInstance(name);
            if (instance != null)
            {                
                this.Run(GetDefinition(name), instance, number);
            }
        }

        public void RunReport(string name, int number)
        {
            Run(name, number, true);
        }

        public AlgorDefinition GetDefinition(string name)
        {
            return AlgorDefinitionHolder.GetDefinition(name);
        }

        public void Run(AlgorDefinition definition, AlgorBase instance, int number)
        {
            if (definition == null) return;

            try
            {
                // Pushed before the lookup so that the Pop in finally always balances it, even
                // when no method matches.
                stackTrace.Push(Tuple.Create(definition, instance, number));
                // D2 pads to two digits, so 3 looks for A03 and 12 for A12; a number with no match
                // is skipped silently. Invoke passes no arguments, so a matching method that takes
                // parameters throws and lands in the catch, as does any exception the method
                // raises, wrapped in TargetInvocationException.
                var method = definition.Methods.FirstOrDefault(x => x.Name == string.Format("A{0:D2}", number));
                if (method != null)
                {
                    DalvofenBuilder.Algor = runtime;
                    method.Invoke(instance, null);
                }
            }
            catch (Exception e)
            {
                // A routine failing while its progress bar runs (ProgressStart disables its form) gives its form back.
                if (runtime.IsProgressRunning) engine.ProgressStop();
                Messages.ShowError(string.Format("Błąd przy wykonywaniu algorytmu {0},{1}", definition.Name, number), e, true);
            }
            finally
            {
                stackTrace.Pop();
                // The shared runtime is cleared only when the outermost run returns, so an outer
                // routine that is still executing keeps it; a transaction left open by a routine
                // that failed before its commit is then rolled back.
                if (stackTrace.Count == 0) { DalvofenBuilder.Algor = null; Eden.Src.AlgorEngine.SqlClient.RollbackTransaction(); }
            }
        }

        public Stack<Tuple<AlgorDefinition, AlgorBase, int>> StackTrace => stackTrace;

        public AlgorBase GetInstance(string name)
        {
            if (instances.TryGetValue(name, out var instance)) return instance;
            return CreateInstance(name);
        }

        /// <summary>
        /// Each call injects the engine into the new object and overwrites the cache entry; the
        /// definition's own Instance cache is not used here.
        /// </summary>
        private AlgorBase CreateInstance(string name)
        {
            AlgorDefinition definition = GetDefinition(name);
            if (definition == null) return null;

            AlgorBase instance = definition.CreateInstance();
            instance.InjectAlgorEngine(engine);
            instances[name] = instance;
            return instance;
        }

    }
}
