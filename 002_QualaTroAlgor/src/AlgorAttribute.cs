using System;

namespace QualaTro.Algor
{
    /// <summary>
    /// Marks a script routine with the name of the part it belongs to and its settings, as the
    /// report scripts write them, e.g. [Algor("WYCIAG", "s", 100, 10000, 100)].
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AlgorAttribute : Attribute
    {
        public AlgorAttribute(string name, params object[] values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }

        public object[] Values { get; }
    }
}
