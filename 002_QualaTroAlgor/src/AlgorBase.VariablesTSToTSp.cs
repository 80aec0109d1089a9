/*
 * Exposes values held by the algorEngine object as dynamic properties of AlgorBase, so derived
 * algorithm code can read and write them like ordinary members. Every getter passes a fixed string
 * key to algorEngine.GetVariable, and every setter passes the same key and the new value to
 * algorEngine.SetVariable. The class keeps no copy of these values, so all state lives in
 * algorEngine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each key string is the property name written out by hand. Renaming a property without
        /// changing its string would leave it reading and writing the old key.
        /// </summary>
        public dynamic TS
        {
            get
            {
                // The result is typed dynamic, so member access and conversions on it are resolved
                // only at run time. Type mismatches therefore surface when algorithm code runs,
                // not at compile time.
                return algorEngine.GetVariable("TS");
            }
            set
            {
                // The setter passes value on unchanged, including null. Any conversion or checking
                // is left to SetVariable.
                algorEngine.SetVariable("TS", value);
            }
        }
        public dynamic ts1
        {
            get
            {
                return algorEngine.GetVariable("ts1");
            }
            set
            {
                algorEngine.SetVariable("ts1", value);
            }
        }
        public dynamic tsb
        {
            get
            {
                return algorEngine.GetVariable("tsb");
            }
            set
            {
                algorEngine.SetVariable("tsb", value);
            }
        }
        /// <summary>
        /// The keys "tsb" and "TSB" differ only by letter case. Whether they hold separate values
        /// depends on how algorEngine compares names.
        /// </summary>
        public dynamic TSB
        {
            get
            {
                return algorEngine.GetVariable("TSB");
            }
            set
            {
                algorEngine.SetVariable("TSB", value);
            }
        }
        public dynamic TSd
        {
            get
            {
                return algorEngine.GetVariable("TSd");
            }
            set
            {
                algorEngine.SetVariable("TSd", value);
            }
        }
        /// <summary>
        /// The keys "TSd" and "TSD" differ only by case, like the other case-paired properties in
        /// this file.
        /// </summary>
        public dynamic TSD
        {
            get
            {
                return algorEngine.GetVariable("TSD");
            }
            set
            {
                algorEngine.SetVariable("TSD", value);
            }
        }
        public dynamic TSdId
        {
            get
            {
                return algorEngine.GetVariable("TSdId");
            }
            set
            {
                algorEngine.SetVariable("TSdId", value);
            }
        }
        public dynamic TSe
        {
            get
            {
                return algorEngine.GetVariable("TSe");
            }
            set
            {
                algorEngine.SetVariable("TSe", value);
            }
        }
        public dynamic Tsel
        {
            get
            {
                return algorEngine.GetVariable("Tsel");
            }
            set
            {
                algorEngine.SetVariable("Tsel", value);
            }
        }
        /// <summary>
        /// The keys "Tsel" and "TSel" differ only by case. A typo in either string would silently
        /// point this property at the other's value.
        /// </summary>
        public dynamic TSel
        {
            get
            {
                return algorEngine.GetVariable("TSel");
            }
            set
            {
                algorEngine.SetVariable("TSel", value);
            }
        }
        public dynamic TSerie
        {
            get
            {
                return algorEngine.GetVariable("TSerie");
            }
            set
            {
                algorEngine.SetVariable("TSerie", value);
            }
        }
        public dynamic tsk
        {
            get
            {
                return algorEngine.GetVariable("tsk");
            }
            set
            {
                algorEngine.SetVariable("tsk", value);
            }
        }
        /// <summary>
        /// The keys "tsk" and "TSK" form another pair that differs only by case.
        /// </summary>
        public dynamic TSK
        {
            get
            {
                return algorEngine.GetVariable("TSK");
            }
            set
            {
                algorEngine.SetVariable("TSK", value);
            }
        }
        public dynamic TSklad
        {
            get
            {
                return algorEngine.GetVariable("TSklad");
            }
            set
            {
                algorEngine.SetVariable("TSklad", value);
            }
        }
        public dynamic TSl
        {
            get
            {
                return algorEngine.GetVariable("TSl");
            }
            set
            {
                algorEngine.SetVariable("TSl", value);
            }
        }
        public dynamic tso
        {
            get
            {
                return algorEngine.GetVariable("tso");
            }
            set
            {
                algorEngine.SetVariable("tso", value);
            }
        }
        public dynamic Tsp
        {
            get
            {
                return algorEngine.GetVariable("Tsp");
            }
            set
            {
                algorEngine.SetVariable("Tsp", value);
            }
        }
        /// <summary>
        /// The keys "Tsp" and "TSp" differ only by case, so edits to either string must keep the
        /// intended capitalisation.
        /// </summary>
        public dynamic TSp
        {
            get
            {
                return algorEngine.GetVariable("TSp");
            }
            set
            {
                algorEngine.SetVariable("TSp", value);
            }
        }
    }
}
