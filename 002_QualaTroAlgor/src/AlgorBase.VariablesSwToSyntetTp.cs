/*
 * Exposes named engine variables as dynamic properties on AlgorBase. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, using a string key
 * identical to the property name. No value is stored in this class, so every read and write goes
 * through algorEngine, and any code using the same key sees the same value.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key is a literal string, so renaming the property does not rename the variable, and
        /// the two must be kept in step. Because the type is dynamic, member and conversion errors
        /// on the value appear only at run time.
        /// </summary>
        public dynamic sw { get { return this.algorEngine.GetVariable("sw"); } set { this.algorEngine.SetVariable("sw", value); } }
        public dynamic swn { get { return this.algorEngine.GetVariable("swn"); } set { this.algorEngine.SetVariable("swn", value); } }
        public dynamic swnw { get { return this.algorEngine.GetVariable("swnw"); } set { this.algorEngine.SetVariable("swnw", value); } }
        public dynamic swz_ma { get { return this.algorEngine.GetVariable("swz_ma"); } set { this.algorEngine.SetVariable("swz_ma", value); } }
        public dynamic swz_wn { get { return this.algorEngine.GetVariable("swz_wn"); } set { this.algorEngine.SetVariable("swz_wn", value); } }
        public dynamic sx { get { return this.algorEngine.GetVariable("sx"); } set { this.algorEngine.SetVariable("sx", value); } }
        public dynamic sxxx { get { return this.algorEngine.GetVariable("sxxx"); } set { this.algorEngine.SetVariable("sxxx", value); } }
        public dynamic syg { get { return this.algorEngine.GetVariable("syg"); } set { this.algorEngine.SetVariable("syg", value); } }
        public dynamic sygnat { get { return this.algorEngine.GetVariable("sygnat"); } set { this.algorEngine.SetVariable("sygnat", value); } }
        public dynamic sygnatura { get { return this.algorEngine.GetVariable("sygnatura"); } set { this.algorEngine.SetVariable("sygnatura", value); } }
        public dynamic sym { get { return this.algorEngine.GetVariable("sym"); } set { this.algorEngine.SetVariable("sym", value); } }
        public dynamic symb { get { return this.algorEngine.GetVariable("symb"); } set { this.algorEngine.SetVariable("symb", value); } }
        public dynamic symbol { get { return this.algorEngine.GetVariable("symbol"); } set { this.algorEngine.SetVariable("symbol", value); } }
        /// <summary>
        /// Uses its own key, separate from symbol, so assigning symbol leaves this value unchanged
        /// unless a caller copies it across.
        /// </summary>
        public dynamic symbol_old { get { return this.algorEngine.GetVariable("symbol_old"); } set { this.algorEngine.SetVariable("symbol_old", value); } }
        public dynamic symbw { get { return this.algorEngine.GetVariable("symbw"); } set { this.algorEngine.SetVariable("symbw", value); } }
        public dynamic synt { get { return this.algorEngine.GetVariable("synt"); } set { this.algorEngine.SetVariable("synt", value); } }
        public dynamic syntet { get { return this.algorEngine.GetVariable("syntet"); } set { this.algorEngine.SetVariable("syntet", value); } }
        /// <summary>
        /// A separate key from syntet, so writing one property does not change the other through
        /// this class.
        /// </summary>
        public dynamic syntet_tp { get { return this.algorEngine.GetVariable("syntet_tp"); } set { this.algorEngine.SetVariable("syntet_tp", value); } }
    }
}
