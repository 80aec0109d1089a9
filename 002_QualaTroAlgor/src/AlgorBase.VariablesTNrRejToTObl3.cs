/*
 * Exposes some of the engine's named variables as dynamic properties of the algorithm base, so
 * algorithm code can read and assign them like fields. Every getter calls GetVariable and every
 * setter calls SetVariable on the shared algorEngine, using the property's own name as the key
 * string. No value is held in this class, so each read returns whatever the engine holds at that
 * moment.
 */
namespace QualaTro.Algor
{
    /// <summary>
    /// Algor base.
    /// </summary>
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming one without the other
        /// makes the property address a different engine variable. Because the type is dynamic,
        /// member access and conversions on the returned value are bound at run time.
        /// </summary>
        public dynamic TNrRej { get { return this.algorEngine.GetVariable("TNrRej"); } set { this.algorEngine.SetVariable("TNrRej", value); } }
        public dynamic TNrZal { get { return this.algorEngine.GetVariable("TNrZal"); } set { this.algorEngine.SetVariable("TNrZal", value); } }
        /// <summary>
        /// This is a separate engine key from TNrZal with no storage shared between them, so it
        /// changes only when something assigns it directly.
        /// </summary>
        public dynamic TNrZal_Old { get { return this.algorEngine.GetVariable("TNrZal_Old"); } set { this.algorEngine.SetVariable("TNrZal_Old", value); } }
        public dynamic TNS { get { return this.algorEngine.GetVariable("TNS"); } set { this.algorEngine.SetVariable("TNS", value); } }
        public dynamic TnSZK { get { return this.algorEngine.GetVariable("TnSZK"); } set { this.algorEngine.SetVariable("TnSZK", value); } }
        public dynamic TNum { get { return this.algorEngine.GetVariable("TNum"); } set { this.algorEngine.SetVariable("TNum", value); } }
        public dynamic TNumDok { get { return this.algorEngine.GetVariable("TNumDok"); } set { this.algorEngine.SetVariable("TNumDok", value); } }
        public dynamic TNumer { get { return this.algorEngine.GetVariable("TNumer"); } set { this.algorEngine.SetVariable("TNumer", value); } }
        public dynamic TnWYC { get { return this.algorEngine.GetVariable("TnWYC"); } set { this.algorEngine.SetVariable("TnWYC", value); } }
        public dynamic TnWYP { get { return this.algorEngine.GetVariable("TnWYP"); } set { this.algorEngine.SetVariable("TnWYP", value); } }
        public dynamic TnZWB { get { return this.algorEngine.GetVariable("TnZWB"); } set { this.algorEngine.SetVariable("TnZWB", value); } }
        public dynamic TnZWP { get { return this.algorEngine.GetVariable("TnZWP"); } set { this.algorEngine.SetVariable("TnZWP", value); } }
        /// <summary>
        /// to and TO pass different key strings, "to" and "TO". Whether they reach separate
        /// variables depends on how the engine compares names.
        /// </summary>
        public dynamic to { get { return this.algorEngine.GetVariable("to"); } set { this.algorEngine.SetVariable("to", value); } }
        public dynamic TO { get { return this.algorEngine.GetVariable("TO"); } set { this.algorEngine.SetVariable("TO", value); } }
        /// <summary>
        /// TObl0 through TObl3 are four independent keys rather than an indexed collection, so code
        /// cannot loop over them by number.
        /// </summary>
        public dynamic TObl0 { get { return this.algorEngine.GetVariable("TObl0"); } set { this.algorEngine.SetVariable("TObl0", value); } }
        public dynamic TObl1 { get { return this.algorEngine.GetVariable("TObl1"); } set { this.algorEngine.SetVariable("TObl1", value); } }
        public dynamic TObl2 { get { return this.algorEngine.GetVariable("TObl2"); } set { this.algorEngine.SetVariable("TObl2", value); } }
        public dynamic TObl3 { get { return this.algorEngine.GetVariable("TObl3"); } set { this.algorEngine.SetVariable("TObl3", value); } }
    }
}
