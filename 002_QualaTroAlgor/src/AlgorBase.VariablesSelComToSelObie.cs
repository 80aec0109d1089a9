/*
 * Exposes eighteen dynamic properties on AlgorBase that keep no value of their own. Each one
 * passes its value to algorEngine under a key string equal to the property's name, and reads it
 * back by that same key. Values therefore live only in the engine's variable store, and any code
 * using algorEngine sees the same values under those keys. A get returns whatever the engine
 * currently holds for the key.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// The string key must match the property name exactly. If one is renamed without the
        /// other, the property reads and writes a different engine variable.
        /// </summary>
        public dynamic sel_com
        {
            // value is dynamic, so SetVariable is bound at run time from the value's actual type. That binding
            // needs the Microsoft.CSharp runtime binder.
            set { algorEngine.SetVariable("sel_com", value); }
            // The result is also dynamic, so member access or conversion on the returned value is
            // bound at run time. A wrong type surfaces then, not at compile time.
            get { return algorEngine.GetVariable("sel_com"); }
        }

        public dynamic sel_dzial
        {
            set { algorEngine.SetVariable("sel_dzial", value); }
            get { return algorEngine.GetVariable("sel_dzial"); }
        }

        public dynamic sel_gr_stan
        {
            set { algorEngine.SetVariable("sel_gr_stan", value); }
            get { return algorEngine.GetVariable("sel_gr_stan"); }
        }

        public dynamic sel_grupa
        {
            set { algorEngine.SetVariable("sel_grupa", value); }
            get { return algorEngine.GetVariable("sel_grupa"); }
        }

        public dynamic sel_inspe
        {
            set { algorEngine.SetVariable("sel_inspe", value); }
            get { return algorEngine.GetVariable("sel_inspe"); }
        }

        public dynamic sel_kat
        {
            set { algorEngine.SetVariable("sel_kat", value); }
            get { return algorEngine.GetVariable("sel_kat"); }
        }

        /// <summary>
        /// sel_kat and sel_kategoria use separate keys. Setting one leaves the other's engine value
        /// unchanged.
        /// </summary>
        public dynamic sel_kategoria
        {
            set { algorEngine.SetVariable("sel_kategoria", value); }
            get { return algorEngine.GetVariable("sel_kategoria"); }
        }

        public dynamic sel_kolv
        {
            set { algorEngine.SetVariable("sel_kolv", value); }
            get { return algorEngine.GetVariable("sel_kolv"); }
        }

        public dynamic sel_kom
        {
            set { algorEngine.SetVariable("sel_kom", value); }
            get { return algorEngine.GetVariable("sel_kom"); }
        }

        public dynamic sel_kontr
        {
            set { algorEngine.SetVariable("sel_kontr", value); }
            get { return algorEngine.GetVariable("sel_kontr"); }
        }

        /// <summary>
        /// The engine matches keys by the whole string. So sel_kontr_kat stays independent of
        /// sel_kontr and sel_kat despite the shared parts of the name.
        /// </summary>
        public dynamic sel_kontr_kat
        {
            set { algorEngine.SetVariable("sel_kontr_kat", value); }
            get { return algorEngine.GetVariable("sel_kontr_kat"); }
        }

        public dynamic sel_koperty
        {
            set { algorEngine.SetVariable("sel_koperty", value); }
            get { return algorEngine.GetVariable("sel_koperty"); }
        }

        public dynamic sel_n
        {
            set { algorEngine.SetVariable("sel_n", value); }
            get { return algorEngine.GetVariable("sel_n"); }
        }

        public dynamic sel_naklejki
        {
            set { algorEngine.SetVariable("sel_naklejki", value); }
            get { return algorEngine.GetVariable("sel_naklejki"); }
        }

        public dynamic sel_nazwa_stan
        {
            set { algorEngine.SetVariable("sel_nazwa_stan", value); }
            get { return algorEngine.GetVariable("sel_nazwa_stan"); }
        }

        public dynamic sel_o
        {
            set { algorEngine.SetVariable("sel_o", value); }
            get { return algorEngine.GetVariable("sel_o"); }
        }

        public dynamic sel_ob
        {
            set { algorEngine.SetVariable("sel_ob", value); }
            get { return algorEngine.GetVariable("sel_ob"); }
        }

        /// <summary>
        /// Like every property here, sel_obie stores nothing locally. A get after a set returns the
        /// engine's stored value for "sel_obie".
        /// </summary>
        public dynamic sel_obie
        {
            set { algorEngine.SetVariable("sel_obie", value); }
            get { return algorEngine.GetVariable("sel_obie"); }
        }
    }
}
