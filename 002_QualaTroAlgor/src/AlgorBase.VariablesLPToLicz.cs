/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so derived algorithm
 * code can read and write them as if they were fields. Each getter asks algorEngine for the
 * variable by a fixed string key, and each setter passes the new value to algorEngine under the
 * same key. No value is stored in this class, so all state lives in the engine.
 */
using QualaTro;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        public dynamic l_p
        {
            // Because the result is dynamic, member access and conversions on the returned value
            // are bound at run time, so a type mismatch shows up as a runtime error rather than at
            // compile time.
            get { return algorEngine.GetVariable("l_p"); }
            set { algorEngine.SetVariable("l_p", value); }
        }

        public dynamic l1
        {
            get { return algorEngine.GetVariable("l1"); }
            set { algorEngine.SetVariable("l1", value); }
        }
        /// <summary>
        /// L1 passes the key "L1" while l1 passes "l1"; whether these reach separate values depends
        /// on how algorEngine compares keys.
        /// </summary>
        public dynamic L1
        {
            get { return algorEngine.GetVariable("L1"); }
            set { algorEngine.SetVariable("L1", value); }
        }
        public dynamic l2
        {
            get { return algorEngine.GetVariable("l2"); }
            set { algorEngine.SetVariable("l2", value); }
        }
        public dynamic L2
        {
            get { return algorEngine.GetVariable("L2"); }
            set { algorEngine.SetVariable("L2", value); }
        }
        public dynamic L3
        {
            get { return algorEngine.GetVariable("L3"); }
            set { algorEngine.SetVariable("L3", value); }
        }
        public dynamic laczacy
        {
            get { return algorEngine.GetVariable("laczacy"); }
            set { algorEngine.SetVariable("laczacy", value); }
        }
        /// <summary>
        /// LACZACY and laczacy differ in their key strings only by letter case, like l1 and L1.
        /// </summary>
        public dynamic LACZACY
        {
            get { return algorEngine.GetVariable("LACZACY"); }
            set { algorEngine.SetVariable("LACZACY", value); }
        }
        public dynamic last_kasa
        {
            get { return algorEngine.GetVariable("last_kasa"); }
            set { algorEngine.SetVariable("last_kasa", value); }
        }
        public dynamic lata
        {
            get { return algorEngine.GetVariable("lata"); }
            set { algorEngine.SetVariable("lata", value); }
        }
        public dynamic lata_do
        {
            get { return algorEngine.GetVariable("lata_do"); }
            set { algorEngine.SetVariable("lata_do", value); }
        }
        public dynamic lata_od
        {
            get { return algorEngine.GetVariable("lata_od"); }
            set { algorEngine.SetVariable("lata_od", value); }
        }
        public dynamic latadoprzodu
        {
            get { return algorEngine.GetVariable("latadoprzodu"); }
            set { algorEngine.SetVariable("latadoprzodu", value); }
        }
        public dynamic len
        {
            get { return algorEngine.GetVariable("len"); }
            set { algorEngine.SetVariable("len", value); }
        }
        public dynamic LenTUrzad6
        {
            get { return algorEngine.GetVariable("LenTUrzad6"); }
            set { algorEngine.SetVariable("LenTUrzad6", value); }
        }
        public dynamic lessThen
        {
            get { return algorEngine.GetVariable("lessThen"); }
            set { algorEngine.SetVariable("lessThen", value); }
        }
        public dynamic lg
        {
            get { return algorEngine.GetVariable("lg"); }
            set { algorEngine.SetVariable("lg", value); }
        }
        /// <summary>
        /// Every property follows the same pattern, so each key string must stay equal to its
        /// property name for the mapping to hold.
        /// </summary>
        public dynamic licz
        {
            get { return algorEngine.GetVariable("licz"); }
            set { algorEngine.SetVariable("licz", value); }
        }
    }
}
