/*
 * Exposes dynamic properties on AlgorBase that store nothing themselves: every getter reads, and
 * every setter writes, a variable held by algorEngine under a string key identical to the property
 * name. Because the values live in the engine, a write through a property is seen by any code that
 * later reads the same key from algorEngine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed as dynamic, so member access and conversions on the returned value are bound at
        /// run time, and a type mismatch fails when the code runs rather than when it compiles.
        /// </summary>
        public dynamic c_nabywca_D
        {
            get { return algorEngine.GetVariable("c_nabywca_D"); }
            // The string literal, not the property name, selects the engine variable: renaming the
            // property leaves the key unchanged, while editing the literal points the property at
            // a different variable.
            set { algorEngine.SetVariable("c_nabywca_D", value); }
        }
        public dynamic c_nazwa_opis
        {
            get { return algorEngine.GetVariable("c_nazwa_opis"); }
            set { algorEngine.SetVariable("c_nazwa_opis", value); }
        }
        public dynamic c_nazwa_opis2
        {
            get { return algorEngine.GetVariable("c_nazwa_opis2"); }
            set { algorEngine.SetVariable("c_nazwa_opis2", value); }
        }
        public dynamic c_netto
        {
            get { return algorEngine.GetVariable("c_netto"); }
            set { algorEngine.SetVariable("c_netto", value); }
        }
        public dynamic c_nip
        {
            get { return algorEngine.GetVariable("c_nip"); }
            set { algorEngine.SetVariable("c_nip", value); }
        }
        public dynamic c_nr_ksiegowy
        {
            get { return algorEngine.GetVariable("c_nr_ksiegowy"); }
            set { algorEngine.SetVariable("c_nr_ksiegowy", value); }
        }
        public dynamic c_numer_konta
        {
            get { return algorEngine.GetVariable("c_numer_konta"); }
            set { algorEngine.SetVariable("c_numer_konta", value); }
        }
        public dynamic c_odbiorca
        {
            get { return algorEngine.GetVariable("c_odbiorca"); }
            set { algorEngine.SetVariable("c_odbiorca", value); }
        }
        public dynamic c_order
        {
            get { return algorEngine.GetVariable("c_order"); }
            set { algorEngine.SetVariable("c_order", value); }
        }
        public dynamic c_platnik
        {
            get { return algorEngine.GetVariable("c_platnik"); }
            set { algorEngine.SetVariable("c_platnik", value); }
        }
        /// <summary>
        /// This key differs from c_platnik, so the suffixed and unsuffixed names are separate
        /// engine variables, and setting one does not change the other.
        /// </summary>
        public dynamic c_platnik_D
        {
            get { return algorEngine.GetVariable("c_platnik_D"); }
            set { algorEngine.SetVariable("c_platnik_D", value); }
        }
        public dynamic c_pln
        {
            get { return algorEngine.GetVariable("c_pln"); }
            set { algorEngine.SetVariable("c_pln", value); }
        }
        /// <summary>
        /// The numbers 1 to 3 give three independent keys; nothing here links them or requires that
        /// all three be set together.
        /// </summary>
        public dynamic c_podpis_nabywca1
        {
            get { return algorEngine.GetVariable("c_podpis_nabywca1"); }
            set { algorEngine.SetVariable("c_podpis_nabywca1", value); }
        }
        public dynamic c_podpis_nabywca2
        {
            get { return algorEngine.GetVariable("c_podpis_nabywca2"); }
            set { algorEngine.SetVariable("c_podpis_nabywca2", value); }
        }
        public dynamic c_podpis_nabywca3
        {
            get { return algorEngine.GetVariable("c_podpis_nabywca3"); }
            set { algorEngine.SetVariable("c_podpis_nabywca3", value); }
        }
        public dynamic c_podpis_sprzedawca1
        {
            get { return algorEngine.GetVariable("c_podpis_sprzedawca1"); }
            set { algorEngine.SetVariable("c_podpis_sprzedawca1", value); }
        }
        public dynamic c_podpis_sprzedawca2
        {
            get { return algorEngine.GetVariable("c_podpis_sprzedawca2"); }
            set { algorEngine.SetVariable("c_podpis_sprzedawca2", value); }
        }
        /// <summary>
        /// Like every setter here, it forwards value unchanged, null included, with no validation
        /// in this class.
        /// </summary>
        public dynamic c_podpis_sprzedawca3
        {
            get { return algorEngine.GetVariable("c_podpis_sprzedawca3"); }
            set { algorEngine.SetVariable("c_podpis_sprzedawca3", value); }
        }
    }
}
