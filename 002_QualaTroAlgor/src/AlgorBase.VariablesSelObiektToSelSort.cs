using System.Collections.Generic;

using Newtonsoft.Json;
using System.Data.Common;

//-- alias'y standardowych slowników
using StringVariant = System.Collections.Generic.Dictionary<string, object>;
using StringMatrix  = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, object>>;
using BCN           = System.Data.Common.DbConnection;
using BCM           = System.Data.Common.DbCommand;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each property reads and writes the script engine's variable of the same name, so the
        /// engine holds the value and the class keeps no copy. Renaming a property does not rename
        /// the variable, but changing the string does.
        /// </summary>
        public dynamic sel_obiekt
        {
            // The getter returns whatever the engine holds, typed as object, and callers must cast
            // it themselves.
            get { return algorEngine.GetVariable("sel_obiekt"); }
            // The value is cast to dynamic so SetVariable is chosen at run time by the actual type
            // of the value rather than by object. A value whose type has no matching overload
            // fails only when this line runs.
            set { algorEngine.SetVariable("sel_obiekt", (dynamic)value); }
        }

        public dynamic sel_order
        {
            get { return algorEngine.GetVariable("sel_order"); }
            set { algorEngine.SetVariable("sel_order", (dynamic)value); }
        }

        public dynamic sel_osoba_potw
        {
            get { return algorEngine.GetVariable("sel_osoba_potw"); }
            set { algorEngine.SetVariable("sel_osoba_potw", (dynamic)value); }
        }

        public dynamic sel_paski
        {
            get { return algorEngine.GetVariable("sel_paski"); }
            set { algorEngine.SetVariable("sel_paski", (dynamic)value); }
        }

        public dynamic sel_prac
        {
            get { return algorEngine.GetVariable("sel_prac"); }
            set { algorEngine.SetVariable("sel_prac", (dynamic)value); }
        }

        public dynamic sel_rej
        {
            get { return algorEngine.GetVariable("sel_rej"); }
            set { algorEngine.SetVariable("sel_rej", (dynamic)value); }
        }

        /// <summary>
        /// The name is kept exactly as the engine variable, so sel_rk stays as it stands.
        /// </summary>
        public dynamic sel_rk
        {
            get { return algorEngine.GetVariable("sel_rk"); }
            set { algorEngine.SetVariable("sel_rk", (dynamic)value); }
        }

        public dynamic sel_rodz
        {
            get { return algorEngine.GetVariable("sel_rodz"); }
            set { algorEngine.SetVariable("sel_rodz", (dynamic)value); }
        }

        public dynamic sel_rodz_fakt
        {
            get { return algorEngine.GetVariable("sel_rodz_fakt"); }
            set { algorEngine.SetVariable("sel_rodz_fakt", (dynamic)value); }
        }

        public dynamic sel_rodz_nr
        {
            get { return algorEngine.GetVariable("sel_rodz_nr"); }
            set { algorEngine.SetVariable("sel_rodz_nr", (dynamic)value); }
        }

        public dynamic sel_rodz_rap
        {
            get { return algorEngine.GetVariable("sel_rodz_rap"); }
            set { algorEngine.SetVariable("sel_rodz_rap", (dynamic)value); }
        }

        public dynamic sel_rodzaj
        {
            get { return algorEngine.GetVariable("sel_rodzaj"); }
            set { algorEngine.SetVariable("sel_rodzaj", (dynamic)value); }
        }

        public dynamic sel_rodzf
        {
            get { return algorEngine.GetVariable("sel_rodzf"); }
            set { algorEngine.SetVariable("sel_rodzf", (dynamic)value); }
        }

        public dynamic sel_rodzk
        {
            get { return algorEngine.GetVariable("sel_rodzk"); }
            set { algorEngine.SetVariable("sel_rodzk", (dynamic)value); }
        }

        /// <summary>
        /// sel_sd keeps the engine variable's spelling.
        /// </summary>
        public dynamic sel_sd
        {
            get { return algorEngine.GetVariable("sel_sd"); }
            set { algorEngine.SetVariable("sel_sd", (dynamic)value); }
        }

        /// <summary>
        /// sel_sit keeps the engine variable's spelling.
        /// </summary>
        public dynamic sel_sit
        {
            get { return algorEngine.GetVariable("sel_sit"); }
            set { algorEngine.SetVariable("sel_sit", (dynamic)value); }
        }

        public dynamic sel_skrot
        {
            get { return algorEngine.GetVariable("sel_skrot"); }
            set { algorEngine.SetVariable("sel_skrot", (dynamic)value); }
        }

        /// <summary>
        /// Like the other selections, the sort order lives only in the engine. Setting it here
        /// changes what any later script sees in sel_sort.
        /// </summary>
        public dynamic sel_sort
        {
            get { return algorEngine.GetVariable("sel_sort"); }
            set { algorEngine.SetVariable("sel_sort", (dynamic)value); }
        }
    }
}
