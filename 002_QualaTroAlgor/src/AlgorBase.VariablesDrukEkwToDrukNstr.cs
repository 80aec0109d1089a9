/*
 * Exposes a set of engine variables as properties of AlgorBase, one property per variable name.
 * None has a backing field: each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable, under a string key equal to the property name. All the state therefore
 * lives in algorEngine, and it must be assigned before any accessor runs, or the member access
 * throws NullReferenceException.
 */
using System.Drawing.Printing;
using System.Data.SqlClient;
using QualaTro.Algor;


namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The type is dynamic, so member access and conversions on the result are bound at run
        /// time. A type mismatch shows up where the value is used, not here.
        /// </summary>
        public dynamic druk_ekw
        {
            // The key is a string literal rather than nameof, so renaming the property leaves the
            // engine variable name unchanged. Keep the two in step by hand.
            get { return this.algorEngine.GetVariable("druk_ekw"); }
            // value goes to the engine with no check or conversion, so the engine receives
            // whatever type the caller assigned.
            set { this.algorEngine.SetVariable("druk_ekw", value); }
        }
        public dynamic druk_fakt
        {
            get { return this.algorEngine.GetVariable("druk_fakt"); }
            set { this.algorEngine.SetVariable("druk_fakt", value); }
        }
        public dynamic druk_full
        {
            get { return this.algorEngine.GetVariable("druk_full"); }
            set { this.algorEngine.SetVariable("druk_full", value); }
        }
        public dynamic druk_grunty
        {
            get { return this.algorEngine.GetVariable("druk_grunty"); }
            set { this.algorEngine.SetVariable("druk_grunty", value); }
        }
        public dynamic druk_karta
        {
            get { return this.algorEngine.GetVariable("druk_karta"); }
            set { this.algorEngine.SetVariable("druk_karta", value); }
        }
        public dynamic druk_kods
        {
            get { return this.algorEngine.GetVariable("druk_kods"); }
            set { this.algorEngine.SetVariable("druk_kods", value); }
        }
        public dynamic druk_kor
        {
            get { return this.algorEngine.GetVariable("druk_kor"); }
            set { this.algorEngine.SetVariable("druk_kor", value); }
        }
        public dynamic druk_kurs
        {
            get { return this.algorEngine.GetVariable("druk_kurs"); }
            set { this.algorEngine.SetVariable("druk_kurs", value); }
        }
        /// <summary>
        /// The key includes both underscores and must match the property name character for
        /// character, like every key in this class.
        /// </summary>
        public dynamic druk_kwo_zl
        {
            get { return this.algorEngine.GetVariable("druk_kwo_zl"); }
            set { this.algorEngine.SetVariable("druk_kwo_zl", value); }
        }
        public dynamic druk_limit
        {
            get { return this.algorEngine.GetVariable("druk_limit"); }
            set { this.algorEngine.SetVariable("druk_limit", value); }
        }
        public dynamic druk_lok
        {
            get { return this.algorEngine.GetVariable("druk_lok"); }
            set { this.algorEngine.SetVariable("druk_lok", value); }
        }
        public dynamic druk_mat
        {
            get { return this.algorEngine.GetVariable("druk_mat"); }
            set { this.algorEngine.SetVariable("druk_mat", value); }
        }
        public dynamic druk_mc
        {
            get { return this.algorEngine.GetVariable("druk_mc"); }
            set { this.algorEngine.SetVariable("druk_mc", value); }
        }
        public dynamic druk_meld
        {
            get { return this.algorEngine.GetVariable("druk_meld"); }
            set { this.algorEngine.SetVariable("druk_meld", value); }
        }
        public dynamic druk_nag
        {
            get { return this.algorEngine.GetVariable("druk_nag"); }
            set { this.algorEngine.SetVariable("druk_nag", value); }
        }
        public dynamic druk_naz
        {
            get { return this.algorEngine.GetVariable("druk_naz"); }
            set { this.algorEngine.SetVariable("druk_naz", value); }
        }
        public dynamic druk_nom
        {
            get { return this.algorEngine.GetVariable("druk_nom"); }
            set { this.algorEngine.SetVariable("druk_nom", value); }
        }
        /// <summary>
        /// Nothing is cached in this class, so each read asks the engine again rather than
        /// returning a stored copy.
        /// </summary>
        public dynamic druk_nstr
        {
            get { return this.algorEngine.GetVariable("druk_nstr"); }
            set { this.algorEngine.SetVariable("druk_nstr", value); }
        }
    }
}
