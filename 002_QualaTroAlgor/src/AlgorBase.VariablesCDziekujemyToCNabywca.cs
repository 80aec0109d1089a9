/*
 * Exposes a group of engine variables on AlgorBase as dynamic properties. Each getter reads, and
 * each setter writes, through algorEngine under a key spelled exactly like the property. The class
 * stores no copy, so reads always reflect whatever the engine currently holds, and writes land in
 * the engine directly.
 */
using System.Dynamic;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The quoted key, not the property name, decides which engine variable is touched, so
        /// renaming the property alone keeps the old key. Because the type is dynamic, member
        /// lookups and conversions on the returned value are bound only at run time, and mistakes
        /// show up when the code runs rather than when it compiles.
        /// </summary>
        public dynamic c_dziekujemy { get { return algorEngine.GetVariable("c_dziekujemy"); } set { algorEngine.SetVariable("c_dziekujemy", value); } }
        public dynamic c_forma_platnosci { get { return algorEngine.GetVariable("c_forma_platnosci"); } set { algorEngine.SetVariable("c_forma_platnosci", value); } }
        public dynamic c_format { get { return algorEngine.GetVariable("c_format"); } set { algorEngine.SetVariable("c_format", value); } }
        public dynamic c_ilosc { get { return algorEngine.GetVariable("c_ilosc"); } set { algorEngine.SetVariable("c_ilosc", value); } }
        public dynamic c_indeks { get { return algorEngine.GetVariable("c_indeks"); } set { algorEngine.SetVariable("c_indeks", value); } }
        public dynamic c_jm { get { return algorEngine.GetVariable("c_jm"); } set { algorEngine.SetVariable("c_jm", value); } }
        public dynamic c_join { get { return algorEngine.GetVariable("c_join"); } set { algorEngine.SetVariable("c_join", value); } }
        public dynamic c_konto_bankowe { get { return algorEngine.GetVariable("c_konto_bankowe"); } set { algorEngine.SetVariable("c_konto_bankowe", value); } }
        /// <summary>
        /// Like every property here, this has no null or range checks of its own, so whatever value
        /// is assigned is passed straight to SetVariable.
        /// </summary>
        public dynamic c_kontr { get { return algorEngine.GetVariable("c_kontr"); } set { algorEngine.SetVariable("c_kontr", value); } }
        public dynamic c_kw1 { get { return algorEngine.GetVariable("c_kw1"); } set { algorEngine.SetVariable("c_kw1", value); } }
        public dynamic c_kwota { get { return algorEngine.GetVariable("c_kwota"); } set { algorEngine.SetVariable("c_kwota", value); } }
        public dynamic c_kwota_do_zaplaty { get { return algorEngine.GetVariable("c_kwota_do_zaplaty"); } set { algorEngine.SetVariable("c_kwota_do_zaplaty", value); } }
        public dynamic c_kwota_vat { get { return algorEngine.GetVariable("c_kwota_vat"); } set { algorEngine.SetVariable("c_kwota_vat", value); } }
        public dynamic c_lang { get { return algorEngine.GetVariable("c_lang"); } set { algorEngine.SetVariable("c_lang", value); } }
        public dynamic c_lenpola { get { return algorEngine.GetVariable("c_lenpola"); } set { algorEngine.SetVariable("c_lenpola", value); } }
        public dynamic c_lp { get { return algorEngine.GetVariable("c_lp"); } set { algorEngine.SetVariable("c_lp", value); } }
        public dynamic c_mc2 { get { return algorEngine.GetVariable("c_mc2"); } set { algorEngine.SetVariable("c_mc2", value); } }
        /// <summary>
        /// Reading a property right after setting it goes through GetVariable again, so the result
        /// depends only on what the engine returns for that key.
        /// </summary>
        public dynamic c_nabywca { get { return algorEngine.GetVariable("c_nabywca"); } set { algorEngine.SetVariable("c_nabywca", value); } }
    }
}
