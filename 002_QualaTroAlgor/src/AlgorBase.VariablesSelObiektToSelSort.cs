/*
 * Exposes named variables kept by algorEngine as dynamic properties of AlgorBase, so algorithm
 * code can read and assign them as if they were fields. No property holds state of its own. Each
 * getter passes a string key to algorEngine.GetVariable, and each setter passes the same key with
 * the new value to algorEngine.SetVariable. The values therefore live in the engine, and code that
 * uses the same key on the engine directly reaches the same variable.
 */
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
        /// The property type is dynamic, so a member used on the returned value, such as
        /// sel_obiekt.Count, is resolved at run time. A mismatch with the stored type therefore
        /// shows up only when that line runs, not at compile time.
        /// </summary>
        public dynamic sel_obiekt
        {
            // The key literal matches the property name only by convention, so renaming the
            // property does not rename the engine variable it reaches.
            get { return algorEngine.GetVariable("sel_obiekt"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { algorEngine.SetVariable("sel_obiekt", value); }
        }

        public dynamic sel_order
        {
            get { return algorEngine.GetVariable("sel_order"); }
            set { algorEngine.SetVariable("sel_order", value); }
        }

        public dynamic sel_osoba_potw
        {
            get { return algorEngine.GetVariable("sel_osoba_potw"); }
            set { algorEngine.SetVariable("sel_osoba_potw", value); }
        }

        public dynamic sel_paski
        {
            get { return algorEngine.GetVariable("sel_paski"); }
            set { algorEngine.SetVariable("sel_paski", value); }
        }

        public dynamic sel_prac
        {
            get { return algorEngine.GetVariable("sel_prac"); }
            set { algorEngine.SetVariable("sel_prac", value); }
        }

        public dynamic sel_rej
        {
            get { return algorEngine.GetVariable("sel_rej"); }
            set { algorEngine.SetVariable("sel_rej", value); }
        }

        public dynamic sel_rk
        {
            get { return algorEngine.GetVariable("sel_rk"); }
            set { algorEngine.SetVariable("sel_rk", value); }
        }

        /// <summary>
        /// sel_rodz, sel_rodz_fakt, sel_rodz_nr, sel_rodz_rap, sel_rodzaj, sel_rodzf and sel_rodzk
        /// each pass a distinct key to the engine. They share a prefix but are not one variable.
        /// </summary>
        public dynamic sel_rodz
        {
            get { return algorEngine.GetVariable("sel_rodz"); }
            set { algorEngine.SetVariable("sel_rodz", value); }
        }

        public dynamic sel_rodz_fakt
        {
            get { return algorEngine.GetVariable("sel_rodz_fakt"); }
            set { algorEngine.SetVariable("sel_rodz_fakt", value); }
        }

        public dynamic sel_rodz_nr
        {
            get { return algorEngine.GetVariable("sel_rodz_nr"); }
            set { algorEngine.SetVariable("sel_rodz_nr", value); }
        }

        public dynamic sel_rodz_rap
        {
            get { return algorEngine.GetVariable("sel_rodz_rap"); }
            set { algorEngine.SetVariable("sel_rodz_rap", value); }
        }

        public dynamic sel_rodzaj
        {
            get { return algorEngine.GetVariable("sel_rodzaj"); }
            set { algorEngine.SetVariable("sel_rodzaj", value); }
        }

        public dynamic sel_rodzf
        {
            get { return algorEngine.GetVariable("sel_rodzf"); }
            set { algorEngine.SetVariable("sel_rodzf", value); }
        }

        public dynamic sel_rodzk
        {
            get { return algorEngine.GetVariable("sel_rodzk"); }
            set { algorEngine.SetVariable("sel_rodzk", value); }
        }

        public dynamic sel_sd
        {
            get { return algorEngine.GetVariable("sel_sd"); }
            set { algorEngine.SetVariable("sel_sd", value); }
        }

        public dynamic sel_sit
        {
            get { return algorEngine.GetVariable("sel_sit"); }
            set { algorEngine.SetVariable("sel_sit", value); }
        }

        public dynamic sel_skrot
        {
            get { return algorEngine.GetVariable("sel_skrot"); }
            set { algorEngine.SetVariable("sel_skrot", value); }
        }

        /// <summary>
        /// Nothing is cached in AlgorBase, so each read of sel_sort calls GetVariable again instead
        /// of returning the value last assigned through this property.
        /// </summary>
        public dynamic sel_sort
        {
            get { return algorEngine.GetVariable("sel_sort"); }
            set { algorEngine.SetVariable("sel_sort", value); }
        }
    }
}
