/*
 * Exposes a set of named variables held by algorEngine as dynamic properties of AlgorBase, so code
 * in the class can read and write them like ordinary members. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable with a string key
 * identical to the property name; this class keeps no copy of any value itself.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {
        /// <summary>
        /// The key string is separate from the property name, so renaming the property alone keeps
        /// the same variable, while editing the string points the property at a different one.
        /// </summary>
        public dynamic wn_sal { get { return algorEngine.GetVariable("wn_sal"); } set { algorEngine.SetVariable("wn_sal", value); } }
        public dynamic wnpb { get { return algorEngine.GetVariable("wnpb"); } set { algorEngine.SetVariable("wnpb", value); } }
        public dynamic wnw { get { return algorEngine.GetVariable("wnw"); } set { algorEngine.SetVariable("wnw", value); } }
        public dynamic wojewodztwo { get { return algorEngine.GetVariable("wojewodztwo"); } set { algorEngine.SetVariable("wojewodztwo", value); } }
        /// <summary>
        /// Keys keep the exact case of the property name, as WOJSKO does here.
        /// </summary>
        public dynamic WOJSKO { get { return algorEngine.GetVariable("WOJSKO"); } set { algorEngine.SetVariable("WOJSKO", value); } }
        public dynamic wp { get { return algorEngine.GetVariable("wp"); } set { algorEngine.SetVariable("wp", value); } }
        public dynamic WS { get { return algorEngine.GetVariable("WS"); } set { algorEngine.SetVariable("WS", value); } }
        public dynamic wsk { get { return algorEngine.GetVariable("wsk"); } set { algorEngine.SetVariable("wsk", value); } }
        /// <summary>
        /// The numbered wsk variants each use their own key, so wsk11 and wsk12 are separate
        /// variables from wsk and from each other.
        /// </summary>
        public dynamic wsk11 { get { return algorEngine.GetVariable("wsk11"); } set { algorEngine.SetVariable("wsk11", value); } }
        public dynamic wsk12 { get { return algorEngine.GetVariable("wsk12"); } set { algorEngine.SetVariable("wsk12", value); } }
        public dynamic wsk13 { get { return algorEngine.GetVariable("wsk13"); } set { algorEngine.SetVariable("wsk13", value); } }
        public dynamic wsk21 { get { return algorEngine.GetVariable("wsk21"); } set { algorEngine.SetVariable("wsk21", value); } }
        public dynamic wsk22 { get { return algorEngine.GetVariable("wsk22"); } set { algorEngine.SetVariable("wsk22", value); } }
        public dynamic wsk23 { get { return algorEngine.GetVariable("wsk23"); } set { algorEngine.SetVariable("wsk23", value); } }
        public dynamic wskaznik { get { return algorEngine.GetVariable("wskaznik"); } set { algorEngine.SetVariable("wskaznik", value); } }
        public dynamic wsp { get { return algorEngine.GetVariable("wsp"); } set { algorEngine.SetVariable("wsp", value); } }
        public dynamic wsp1 { get { return algorEngine.GetVariable("wsp1"); } set { algorEngine.SetVariable("wsp1", value); } }
        /// <summary>
        /// Being dynamic, the value passes through with no compile-time type check, so type errors
        /// in its use surface only at run time.
        /// </summary>
        public dynamic wstecz { get { return algorEngine.GetVariable("wstecz"); } set { algorEngine.SetVariable("wstecz", value); } }
    }
}
