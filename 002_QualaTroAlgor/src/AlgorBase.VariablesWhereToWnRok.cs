/*
 * Exposes a fixed set of named engine variables as properties of the base class, each property
 * name matching its string key exactly, case included. Reads go through algorEngine.GetVariable
 * and writes through algorEngine.SetVariable, so this class holds no value itself and derived
 * procedures see whatever the engine currently stores. Because the properties are dynamic, type
 * mismatches show up only at run time, where the value is used.
 */
namespace QualaTro.Algor
{
    /// <summary>
    /// Klasa bazowa dla procedur algorytmicznych.
    /// </summary>
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each property is a thin pass-through. Renaming it leaves the key "where" unchanged, so
        /// the string must be edited separately to reach a different engine variable.
        /// </summary>
        public dynamic where
        {

            get { return algorEngine.GetVariable("where"); }

            // Assigning stores the value in the engine under the same key, so a later get of where
            // through this engine returns the new value.
            set { algorEngine.SetVariable("where", value); }
        }

        public dynamic where_skompen
        {

            get { return algorEngine.GetVariable("where_skompen"); }

            set { algorEngine.SetVariable("where_skompen", value); }
        }

        public dynamic where_skonta
        {

            get { return algorEngine.GetVariable("where_skonta"); }

            set { algorEngine.SetVariable("where_skonta", value); }
        }

        public dynamic where_skontr_n
        {

            get { return algorEngine.GetVariable("where_skontr_n"); }

            set { algorEngine.SetVariable("where_skontr_n", value); }
        }

        public dynamic where_skontr_z
        {

            get { return algorEngine.GetVariable("where_skontr_z"); }

            set { algorEngine.SetVariable("where_skontr_z", value); }
        }

        public dynamic where_sodset
        {

            get { return algorEngine.GetVariable("where_sodset"); }

            set { algorEngine.SetVariable("where_sodset", value); }
        }

        public dynamic where_sodsetw
        {

            get { return algorEngine.GetVariable("where_sodsetw"); }

            set { algorEngine.SetVariable("where_sodsetw", value); }
        }

        /// <summary>
        /// WID and widocznosc, like wirt and WIRTUAL, are separate properties with separate keys,
        /// not aliases of one another.
        /// </summary>
        public dynamic WID
        {

            get { return algorEngine.GetVariable("WID"); }

            set { algorEngine.SetVariable("WID", value); }
        }

        public dynamic widocznosc
        {

            get { return algorEngine.GetVariable("widocznosc"); }

            set { algorEngine.SetVariable("widocznosc", value); }
        }

        public dynamic wiek
        {

            get { return algorEngine.GetVariable("wiek"); }

            set { algorEngine.SetVariable("wiek", value); }
        }

        public dynamic wirt
        {

            get { return algorEngine.GetVariable("wirt"); }

            set { algorEngine.SetVariable("wirt", value); }
        }

        public dynamic WIRTUAL
        {

            get { return algorEngine.GetVariable("WIRTUAL"); }

            set { algorEngine.SetVariable("WIRTUAL", value); }
        }

        public dynamic wn
        {

            get { return algorEngine.GetVariable("wn"); }

            set { algorEngine.SetVariable("wn", value); }
        }

        public dynamic wn_b
        {

            get { return algorEngine.GetVariable("wn_b"); }

            set { algorEngine.SetVariable("wn_b", value); }
        }

        public dynamic wn_druk
        {

            get { return algorEngine.GetVariable("wn_druk"); }

            set { algorEngine.SetVariable("wn_druk", value); }
        }

        public dynamic wn_k
        {

            get { return algorEngine.GetVariable("wn_k"); }

            set { algorEngine.SetVariable("wn_k", value); }
        }

        public dynamic wn_nar
        {

            get { return algorEngine.GetVariable("wn_nar"); }

            set { algorEngine.SetVariable("wn_nar", value); }
        }

        /// <summary>
        /// Like the other accessors here, this one does no validation or conversion; the assigned
        /// value is passed to SetVariable as given.
        /// </summary>
        public dynamic wn_rok
        {

            get { return algorEngine.GetVariable("wn_rok"); }

            set { algorEngine.SetVariable("wn_rok", value); }
        }
    }
}
