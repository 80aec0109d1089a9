/*
 * Exposes a set of variables held by algorEngine as dynamic properties on AlgorBase, so algorithm
 * code can read and write them like ordinary members. Each getter passes a fixed string key to
 * algorEngine.GetVariable and returns the result as dynamic. Each setter passes the same key and
 * the new value to SetVariable. No property keeps a value of its own, so algorEngine must exist
 * before any of them is used.
 */
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string is spelled exactly like the property name, and the two are tied only by
        /// that literal; renaming the property leaves the engine key unchanged.
        /// </summary>
        public dynamic rodz_szkol
        {
            get { return algorEngine.GetVariable("rodz_szkol"); }
            set { algorEngine.SetVariable("rodz_szkol", value); }
        }
        public dynamic rodz_um
        {
            get { return algorEngine.GetVariable("rodz_um"); }
            set { algorEngine.SetVariable("rodz_um", value); }
        }
        public dynamic rodz_wyd
        {
            get { return algorEngine.GetVariable("rodz_wyd"); }
            set { algorEngine.SetVariable("rodz_wyd", value); }
        }
        public dynamic rodz_wypl
        {
            get { return algorEngine.GetVariable("rodz_wypl"); }
            set { algorEngine.SetVariable("rodz_wypl", value); }
        }
        public dynamic rodz_zest
        {
            get { return algorEngine.GetVariable("rodz_zest"); }
            set { algorEngine.SetVariable("rodz_zest", value); }
        }
        /// <summary>
        /// rodzaj, Rodzaj and RODZAJ pass keys that differ only in letter case. Whether they reach
        /// one engine variable or three depends on how algorEngine compares names.
        /// </summary>
        public dynamic rodzaj
        {
            get { return algorEngine.GetVariable("rodzaj"); }
            set { algorEngine.SetVariable("rodzaj", value); }
        }
        public dynamic Rodzaj
        {
            get { return algorEngine.GetVariable("Rodzaj"); }
            set { algorEngine.SetVariable("Rodzaj", value); }
        }
        public dynamic RODZAJ
        {
            get { return algorEngine.GetVariable("RODZAJ"); }
            set { algorEngine.SetVariable("RODZAJ", value); }
        }
        public dynamic rodzaj_um
        {
            get { return algorEngine.GetVariable("rodzaj_um"); }
            set { algorEngine.SetVariable("rodzaj_um", value); }
        }
        public dynamic rodzaj_w
        {
            get { return algorEngine.GetVariable("rodzaj_w"); }
            set { algorEngine.SetVariable("rodzaj_w", value); }
        }
        /// <summary>
        /// rodzaj1 and rodzaj2 are separate keys, so a write through one is not seen through the
        /// other.
        /// </summary>
        public dynamic rodzaj1
        {
            get { return algorEngine.GetVariable("rodzaj1"); }
            set { algorEngine.SetVariable("rodzaj1", value); }
        }
        public dynamic rodzaj2
        {
            get { return algorEngine.GetVariable("rodzaj2"); }
            set { algorEngine.SetVariable("rodzaj2", value); }
        }
        public dynamic rodzf
        {
            get { return algorEngine.GetVariable("rodzf"); }
            set { algorEngine.SetVariable("rodzf", value); }
        }
        public dynamic rodzf_w
        {
            get { return algorEngine.GetVariable("rodzf_w"); }
            set { algorEngine.SetVariable("rodzf_w", value); }
        }
        public dynamic rodzk
        {
            get { return algorEngine.GetVariable("rodzk"); }
            set { algorEngine.SetVariable("rodzk", value); }
        }
        public dynamic rodzum
        {
            get { return algorEngine.GetVariable("rodzum"); }
            set { algorEngine.SetVariable("rodzum", value); }
        }
        /// <summary>
        /// ROK and rok_a pass different key strings, so setting one does not change what the other
        /// returns.
        /// </summary>
        public dynamic ROK
        {
            get { return algorEngine.GetVariable("ROK"); }
            set { algorEngine.SetVariable("ROK", value); }
        }
        public dynamic rok_a
        {
            get { return algorEngine.GetVariable("rok_a"); }
            set { algorEngine.SetVariable("rok_a", value); }
        }
    }
}
