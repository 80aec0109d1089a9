/*
 * Exposes a fixed set of engine variables as dynamic properties of AlgorBase, each getter and
 * setter forwarding to algorEngine's GetVariable or SetVariable with a key string identical to the
 * property name. These properties hold no values themselves; the engine keeps the state, so
 * anything set here is seen by other code reading the same key from algorEngine. Being dynamic,
 * member access and conversions on returned values are bound at run time, so type mismatches
 * surface only then.
 */
using System.Drawing.Drawing2D;


using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming one without the other
        /// makes the property read and write a different engine variable.
        /// </summary>
        public dynamic id_mag_old
        {
            // The getter keeps no copy of its own, so every access calls the engine again.
            get { return this.algorEngine.GetVariable("id_mag_old"); }
            // The value is passed on as received, so whatever runtime type the caller assigns is
            // what the engine gets for this key.
            set { this.algorEngine.SetVariable("id_mag_old", value); }
        }

        public dynamic id_palety
        {
            get { return this.algorEngine.GetVariable("id_palety"); }
            set { this.algorEngine.SetVariable("id_palety", value); }
        }

        public dynamic id_per
        {
            get { return this.algorEngine.GetVariable("id_per"); }
            set { this.algorEngine.SetVariable("id_per", value); }
        }

        public dynamic id_proc
        {
            get { return this.algorEngine.GetVariable("id_proc"); }
            set { this.algorEngine.SetVariable("id_proc", value); }
        }

        public dynamic id_r
        {
            get { return this.algorEngine.GetVariable("id_r"); }
            set { this.algorEngine.SetVariable("id_r", value); }
        }

        public dynamic id_rbank
        {
            get { return this.algorEngine.GetVariable("id_rbank"); }
            set { this.algorEngine.SetVariable("id_rbank", value); }
        }

        public dynamic id_rej
        {
            get { return this.algorEngine.GetVariable("id_rej"); }
            set { this.algorEngine.SetVariable("id_rej", value); }
        }

        public dynamic id_rz
        {
            get { return this.algorEngine.GetVariable("id_rz"); }
            set { this.algorEngine.SetVariable("id_rz", value); }
        }

        public dynamic id_sl_bank
        {
            get { return this.algorEngine.GetVariable("id_sl_bank"); }
            set { this.algorEngine.SetVariable("id_sl_bank", value); }
        }

        public dynamic id_sl_bankw
        {
            get { return this.algorEngine.GetVariable("id_sl_bankw"); }
            set { this.algorEngine.SetVariable("id_sl_bankw", value); }
        }

        public dynamic id_sl_sd
        {
            get { return this.algorEngine.GetVariable("id_sl_sd"); }
            set { this.algorEngine.SetVariable("id_sl_sd", value); }
        }

        public dynamic id_umowy
        {
            get { return this.algorEngine.GetVariable("id_umowy"); }
            set { this.algorEngine.SetVariable("id_umowy", value); }
        }

        public dynamic id_wojew
        {
            get { return this.algorEngine.GetVariable("id_wojew"); }
            set { this.algorEngine.SetVariable("id_wojew", value); }
        }

        /// <summary>
        /// id1 to id5 follow the same pattern, each with its own key, so they share no storage with
        /// each other or with the id_ properties.
        /// </summary>
        public dynamic id1
        {
            get { return this.algorEngine.GetVariable("id1"); }
            set { this.algorEngine.SetVariable("id1", value); }
        }

        public dynamic id2
        {
            get { return this.algorEngine.GetVariable("id2"); }
            set { this.algorEngine.SetVariable("id2", value); }
        }

        public dynamic id3
        {
            get { return this.algorEngine.GetVariable("id3"); }
            set { this.algorEngine.SetVariable("id3", value); }
        }

        public dynamic id4
        {
            get { return this.algorEngine.GetVariable("id4"); }
            set { this.algorEngine.SetVariable("id4", value); }
        }

        public dynamic id5
        {
            get { return this.algorEngine.GetVariable("id5"); }
            set { this.algorEngine.SetVariable("id5", value); }
        }
    }
}
