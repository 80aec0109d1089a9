#pragma warning disable 1591
#pragma warning disable 0108

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region IAlgorBase partial methods signature
        /// <summary>
        /// Because the getter returns dynamic, member access and operators on the result are bound
        /// at run time, so a wrong member or type only shows up when that line runs.
        /// </summary>
        public dynamic brok
        {
            get { return algorEngine.GetVariable("brok"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { algorEngine.SetVariable("brok", value); }
        }

        /// <summary>
        /// Getter and setter each carry their own copy of the key literal; renaming the property
        /// leaves the key unchanged, and editing one literal without the other makes reads and
        /// writes use different engine variables.
        /// </summary>
        public dynamic brok_kal
        {
            get { return algorEngine.GetVariable("brok_kal"); }
            set { algorEngine.SetVariable("brok_kal", value); }
        }

        public dynamic brutto
        {
            get { return algorEngine.GetVariable("brutto"); }
            set { algorEngine.SetVariable("brutto", value); }
        }

        public dynamic brutto_poz
        {
            get { return algorEngine.GetVariable("brutto_poz"); }
            set { algorEngine.SetVariable("brutto_poz", value); }
        }

        public dynamic bTermp
        {
            get { return algorEngine.GetVariable("bTermp"); }
            set { algorEngine.SetVariable("bTermp", value); }
        }

        public dynamic BToler
        {
            get { return algorEngine.GetVariable("BToler"); }
            set { algorEngine.SetVariable("BToler", value); }
        }

        public dynamic bw
        {
            get { return algorEngine.GetVariable("bw"); }
            set { algorEngine.SetVariable("bw", value); }
        }

        /// <summary>
        /// bw and BW pass different strings to the engine, so they reach separate variables only if
        /// the engine treats names case-sensitively.
        /// </summary>
        public dynamic BW
        {
            get { return algorEngine.GetVariable("BW"); }
            set { algorEngine.SetVariable("BW", value); }
        }

        public dynamic bwf
        {
            get { return algorEngine.GetVariable("bwf"); }
            set { algorEngine.SetVariable("bwf", value); }
        }

        public dynamic BZ
        {
            get { return algorEngine.GetVariable("BZ"); }
            set { algorEngine.SetVariable("BZ", value); }
        }

        public dynamic c
        {
            get { return algorEngine.GetVariable("c"); }
            set { algorEngine.SetVariable("c", value); }
        }

        /// <summary>
        /// Like bw and BW, c and C differ only in the case of the key passed.
        /// </summary>
        public dynamic C
        {
            get { return algorEngine.GetVariable("C"); }
            set { algorEngine.SetVariable("C", value); }
        }

        public dynamic c_brutto
        {
            get { return algorEngine.GetVariable("c_brutto"); }
            set { algorEngine.SetVariable("c_brutto", value); }
        }

        public dynamic c_cena
        {
            get { return algorEngine.GetVariable("c_cena"); }
            set { algorEngine.SetVariable("c_cena", value); }
        }

        public dynamic c_cena_rabat
        {
            get { return algorEngine.GetVariable("c_cena_rabat"); }
            set { algorEngine.SetVariable("c_cena_rabat", value); }
        }

        public dynamic c_data_sprzedazy
        {
            get { return algorEngine.GetVariable("c_data_sprzedazy"); }
            set { algorEngine.SetVariable("c_data_sprzedazy", value); }
        }

        public dynamic c_data_vat
        {
            get { return algorEngine.GetVariable("c_data_vat"); }
            set { algorEngine.SetVariable("c_data_vat", value); }
        }

        /// <summary>
        /// A misspelled key still compiles and simply reads or writes a different engine name.
        /// </summary>
        public dynamic c_data_wystawienia
        {
            get { return algorEngine.GetVariable("c_data_wystawienia"); }
            set { algorEngine.SetVariable("c_data_wystawienia", value); }
        }
        #endregion
    }
}
