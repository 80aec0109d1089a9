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

    /// <summary>
    /// A report's description as the report scripts write it above their class, e.g.
    /// [RaportMetaData(Title = "Wykaz oddziałów", Identifier = "KS10", ParameterCount = 1, ...)].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RaportMetaDataAttribute : Attribute
    {
        public string Remarks { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Param1Description { get; set; }
        public int ParameterCount { get; set; }
        public bool Param1Nullable { get; set; }
        public int Param1Size { get; set; }
        public int Priority { get; set; }
        public string Identifier { get; set; }
        public int TestNumber { get; set; }
    }
}
