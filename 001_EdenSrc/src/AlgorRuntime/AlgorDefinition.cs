/*
 * Pairs a routine name with its AlgorBase-derived type, and lazily caches one shared object behind
 * Instance along with the type's public instance methods, which AlgorRunner searches by name.
 * CreateInstance builds a new object on each call without touching that cache, and ClearInstance
 * makes the next Instance read build another.
 */
using System;
using System.Reflection;
using QualaTro.Algor;

namespace Eden.Src.AlgorRuntime
{
    public class AlgorDefinition
    {
        public AlgorDefinition(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name
        {
            get; private set;
        }
        public Type Type
        {
            get; private set;
        }

        private AlgorBase instance;
        public AlgorBase Instance => instance ?? (instance = (AlgorBase) Activator.CreateInstance(this.Type));

        public AlgorBase CreateInstance() {
            return (AlgorBase) Activator.CreateInstance(this.Type);
        }
        
        private MethodInfo[] methods;
        public MethodInfo[] Methods => methods ?? (methods = this.Type.GetMethods(BindingFlags.Instance | BindingFlags.Public));

        public void ClearInstance()
        {
            instance = null;
        }
    }
}
