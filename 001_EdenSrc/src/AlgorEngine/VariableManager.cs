using System.Collections.Generic;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// A script engine's named variables. A name never set reads as null.
    /// </summary>
    public class VariableManager
    {
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        public object GetVariable(string name)
        {
            object value;
            return name != null && variables.TryGetValue(name, out value) ? value : null;
        }

        public void SetVariable(string name, object value)
        {
            variables[name] = value;
        }

        public bool HasVar(string name)
        {
            return name != null && variables.ContainsKey(name);
        }
    }
}
