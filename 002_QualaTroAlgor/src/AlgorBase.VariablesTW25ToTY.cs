/*
 * Exposes a fixed set of named variables held by the algorEngine as properties of AlgorBase, so
 * derived algorithm code can read and write them like ordinary members. Each property is a
 * pass-through: its getter asks the engine for the variable under a string key, and its setter
 * hands the new value to the engine under that same key. No value is stored in this class, so
 * every access goes to the engine and sees its current state. Because the properties are dynamic,
 * member lookups and conversions on the returned values are resolved at run time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string appears in both the getter and the setter and matches the property name,
        /// so renaming a property without changing both strings would make it read or write a
        /// different engine variable.
        /// </summary>
        public dynamic TW25
        {
            get { return algorEngine.GetVariable("TW25"); }
            set { algorEngine.SetVariable("TW25", value); }
        }

        public dynamic tw3
        {
            get { return algorEngine.GetVariable("tw3"); }
            set { algorEngine.SetVariable("tw3", value); }
        }

        public dynamic tw4
        {
            get { return algorEngine.GetVariable("tw4"); }
            set { algorEngine.SetVariable("tw4", value); }
        }

        public dynamic TWAL
        {
            get { return algorEngine.GetVariable("TWAL"); }
            set { algorEngine.SetVariable("TWAL", value); }
        }

        public dynamic TWar
        {
            get { return algorEngine.GetVariable("TWar"); }
            set { algorEngine.SetVariable("TWar", value); }
        }

        public dynamic TWart
        {
            get { return algorEngine.GetVariable("TWart"); }
            set { algorEngine.SetVariable("TWart", value); }
        }

        public dynamic TWart20
        {
            get { return algorEngine.GetVariable("TWart20"); }
            set { algorEngine.SetVariable("TWart20", value); }
        }

        public dynamic TWoj
        {
            get { return algorEngine.GetVariable("TWoj"); }
            set { algorEngine.SetVariable("TWoj", value); }
        }

        public dynamic TWOP
        {
            get { return algorEngine.GetVariable("TWOP"); }
            set { algorEngine.SetVariable("TWOP", value); }
        }

        public dynamic TWyn
        {
            get { return algorEngine.GetVariable("TWyn"); }
            set { algorEngine.SetVariable("TWyn", value); }
        }

        public dynamic TWynik
        {
            get { return algorEngine.GetVariable("TWynik"); }
            set { algorEngine.SetVariable("TWynik", value); }
        }

        public dynamic TWynikR
        {
            get { return algorEngine.GetVariable("TWynikR"); }
            set { algorEngine.SetVariable("TWynikR", value); }
        }

        public dynamic TWysylka
        {
            get { return algorEngine.GetVariable("TWysylka"); }
            set { algorEngine.SetVariable("TWysylka", value); }
        }

        public dynamic TWz
        {
            get { return algorEngine.GetVariable("TWz"); }
            set { algorEngine.SetVariable("TWz", value); }
        }

        public dynamic tx
        {
            get { return algorEngine.GetVariable("tx"); }
            set { algorEngine.SetVariable("tx", value); }
        }

        public dynamic tx4
        {
            get { return algorEngine.GetVariable("tx4"); }
            set { algorEngine.SetVariable("tx4", value); }
        }

        public dynamic ty
        {
            get { return algorEngine.GetVariable("ty"); }
            set { algorEngine.SetVariable("ty", value); }
        }

        /// <summary>
        /// TY and ty are separate C# properties that pass key strings differing only in letter
        /// case.
        /// </summary>
        public dynamic TY
        {
            get { return algorEngine.GetVariable("TY"); }
            set { algorEngine.SetVariable("TY", value); }
        }
    }
}
