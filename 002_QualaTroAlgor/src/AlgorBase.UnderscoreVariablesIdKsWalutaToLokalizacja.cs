/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so algorithm code can
 * read and write them like fields. No property keeps state of its own: each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable with a string equal to the
 * property name. The engine's variable store is therefore the only shared state, and every access
 * goes through it.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed dynamic, so the engine's value is bound at run time, and a type mismatch in
        /// calling code shows up as a runtime binder error rather than a compile error.
        /// </summary>
        public dynamic _id_ks_waluta
        {
            // The @ verbatim prefix changes nothing here because the name has no escape sequences,
            // so the getter and setter address the same engine key.
            get { return algorEngine.GetVariable(@"_id_ks_waluta"); }
            // This key string must stay identical to the getter's, or reads and writes would reach
            // different engine variables.
            set { algorEngine.SetVariable("_id_ks_waluta", value); }
        }

        public dynamic _id_proc
        {
            get { return algorEngine.GetVariable(@"_id_proc"); }
            set { algorEngine.SetVariable("_id_proc", value); }
        }

        public dynamic _id_rej
        {
            get { return algorEngine.GetVariable(@"_id_rej"); }
            set { algorEngine.SetVariable("_id_rej", value); }
        }

        public dynamic _id_sam_pojazdy
        {
            get { return algorEngine.GetVariable(@"_id_sam_pojazdy"); }
            set { algorEngine.SetVariable("_id_sam_pojazdy", value); }
        }

        public dynamic _ident
        {
            get { return algorEngine.GetVariable(@"_ident"); }
            set { algorEngine.SetVariable("_ident", value); }
        }

        public dynamic _idkom
        {
            get { return algorEngine.GetVariable(@"_idkom"); }
            set { algorEngine.SetVariable("_idkom", value); }
        }

        public dynamic _ilosc
        {
            // Nothing is cached, so two reads can differ if the engine variable changes between
            // them.
            get { return algorEngine.GetVariable(@"_ilosc"); }
            set { algorEngine.SetVariable("_ilosc", value); }
        }

        public dynamic _indeks
        {
            get { return algorEngine.GetVariable(@"_indeks"); }
            set { algorEngine.SetVariable("_indeks", value); }
        }

        public dynamic _k
        {
            get { return algorEngine.GetVariable(@"_k"); }
            set { algorEngine.SetVariable("_k", value); }
        }

        public dynamic _kategoria
        {
            get { return algorEngine.GetVariable(@"_kategoria"); }
            set { algorEngine.SetVariable("_kategoria", value); }
        }

        public dynamic _kod
        {
            get { return algorEngine.GetVariable(@"_kod"); }
            set { algorEngine.SetVariable("_kod", value); }
        }

        public dynamic _kodowanie
        {
            get { return algorEngine.GetVariable(@"_kodowanie"); }
            set { algorEngine.SetVariable("_kodowanie", value); }
        }

        public dynamic _konto
        {
            get { return algorEngine.GetVariable(@"_konto"); }
            set { algorEngine.SetVariable("_konto", value); }
        }

        public dynamic _kontr
        {
            get { return algorEngine.GetVariable(@"_kontr"); }
            set { algorEngine.SetVariable("_kontr", value); }
        }

        public dynamic _ksi
        {
            get { return algorEngine.GetVariable(@"_ksi"); }
            set { algorEngine.SetVariable("_ksi", value); }
        }

        public dynamic _ksiegi
        {
            get { return algorEngine.GetVariable(@"_ksiegi"); }
            set { algorEngine.SetVariable("_ksiegi", value); }
        }

        public dynamic _kwota
        {
            get { return algorEngine.GetVariable(@"_kwota"); }
            set { algorEngine.SetVariable("_kwota", value); }
        }

        /// <summary>
        /// A new variable follows the same pattern: a dynamic property whose get and set pass the
        /// same name string.
        /// </summary>
        public dynamic _lokalizacja
        {
            get { return algorEngine.GetVariable(@"_lokalizacja"); }
            set { algorEngine.SetVariable("_lokalizacja", value); }
        }

    }
}
