/*
 * Exposes engine-held variables as dynamic properties of AlgorBase, so code in the class can read
 * and write them like ordinary members. Each getter calls algorEngine.GetVariable and each setter
 * calls algorEngine.SetVariable, both with a key string equal to the property's own name. Nothing
 * is stored on this object, so a read returns whatever the engine currently holds and a write goes
 * straight to the engine. algorEngine must be non-null before any of these properties is used, or
 * the call throws.
 */
namespace QualaTro.Algor
{
    #region


    #endregion

    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string is written out by hand in both accessors, so renaming a property does not
        /// rename the engine variable it addresses.
        /// </summary>
        public dynamic  c_pola
        {
            // The return type is dynamic, so member access and conversions on the result are bound
            // at run time, and a type mismatch fails only when that line runs.
            get { return algorEngine.GetVariable("c_pola"); }
            set { algorEngine.SetVariable("c_pola", value); }
        }

        public dynamic c_rabat
        {
            get { return algorEngine.GetVariable("c_rabat"); }
            set { algorEngine.SetVariable("c_rabat", value); }
        }

        public dynamic c_razem
        {
            get { return algorEngine.GetVariable("c_razem"); }
            set { algorEngine.SetVariable("c_razem", value); }
        }

        public dynamic c_razem_do_zaplaty
        {
            get { return algorEngine.GetVariable("c_razem_do_zaplaty"); }
            set { algorEngine.SetVariable("c_razem_do_zaplaty", value); }
        }

        public dynamic c_razem_j
        {
            get { return algorEngine.GetVariable("c_razem_j"); }
            set { algorEngine.SetVariable("c_razem_j", value); }
        }

        public dynamic c_rok
        {
            get { return algorEngine.GetVariable("c_rok"); }
            set { algorEngine.SetVariable("c_rok", value); }
        }

        public dynamic c_slownie
        {
            get { return algorEngine.GetVariable("c_slownie"); }
            set { algorEngine.SetVariable("c_slownie", value); }
        }

        public dynamic c_sprzedawca
        {
            get { return algorEngine.GetVariable("c_sprzedawca"); }
            set { algorEngine.SetVariable("c_sprzedawca", value); }
        }

        /// <summary>
        /// This passes a different key string from c_sprzedawca, so the two properties reach the
        /// engine under separate names.
        /// </summary>
        public dynamic c_sprzedawca_D
        {
            get { return algorEngine.GetVariable("c_sprzedawca_D"); }
            set { algorEngine.SetVariable("c_sprzedawca_D", value); }
        }

        public dynamic c_termin_platnosci
        {
            get { return algorEngine.GetVariable("c_termin_platnosci"); }
            set { algorEngine.SetVariable("c_termin_platnosci", value); }
        }

        public dynamic c_tytul
        {
            get { return algorEngine.GetVariable("c_tytul"); }
            set { algorEngine.SetVariable("c_tytul", value); }
        }

        public dynamic c_wers
        {
            get { return algorEngine.GetVariable("c_wers"); }
            set { algorEngine.SetVariable("c_wers", value); }
        }

        public dynamic c_wersja
        {
            get { return algorEngine.GetVariable("c_wersja"); }
            set { algorEngine.SetVariable("c_wersja", value); }
        }

        public dynamic c_z_dnia
        {
            get { return algorEngine.GetVariable("c_z_dnia"); }
            set { algorEngine.SetVariable("c_z_dnia", value); }
        }

        public dynamic c_za
        {
            get { return algorEngine.GetVariable("c_za"); }
            set { algorEngine.SetVariable("c_za", value); }
        }

        /// <summary>
        /// c_zdnia and c_z_dnia pass different key strings, differing only by an underscore, so
        /// they do not share a value through these accessors.
        /// </summary>
        public dynamic c_zdnia
        {
            get { return algorEngine.GetVariable("c_zdnia"); }
            set { algorEngine.SetVariable("c_zdnia", value); }
        }

        public dynamic c_zwal
        {
            get { return algorEngine.GetVariable("c_zwal"); }
            set { algorEngine.SetVariable("c_zwal", value); }
        }

        /// <summary>
        /// c1 uses the same forwarding pattern, with "c1" as its key.
        /// </summary>
        public dynamic c1
        {
            get { return algorEngine.GetVariable("c1"); }
            set { algorEngine.SetVariable("c1", value); }
        }
    }
}
