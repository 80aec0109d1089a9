/*
 * Exposes a group of script engine variables as dynamic properties on AlgorBase, each bound to the
 * name it shares with its property. Every getter reads from algorEngine and every setter writes
 * back to it, so the values live in the engine rather than in this class, and algorEngine must be
 * set before any of these properties is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Nothing is cached: each read calls GetVariable again, so a value the engine changes
        /// between two reads shows up on the second read. The string key is matched separately from
        /// the property name, so renaming the property does not rename the engine variable.
        /// </summary>
        public dynamic SKL { get { return algorEngine.GetVariable("SKL"); } set { algorEngine.SetVariable("SKL", value); } }
        public dynamic skl1 { get { return algorEngine.GetVariable("skl1"); } set { algorEngine.SetVariable("skl1", value); } }
        public dynamic skl2 { get { return algorEngine.GetVariable("skl2"); } set { algorEngine.SetVariable("skl2", value); } }
        public dynamic skl3 { get { return algorEngine.GetVariable("skl3"); } set { algorEngine.SetVariable("skl3", value); } }
        public dynamic skl4 { get { return algorEngine.GetVariable("skl4"); } set { algorEngine.SetVariable("skl4", value); } }
        public dynamic skl5 { get { return algorEngine.GetVariable("skl5"); } set { algorEngine.SetVariable("skl5", value); } }
        public dynamic skl6 { get { return algorEngine.GetVariable("skl6"); } set { algorEngine.SetVariable("skl6", value); } }
        /// <summary>
        /// Because the type is dynamic, member access and conversions on the returned value are
        /// checked only at run time, and a mismatch fails there rather than at compile time.
        /// </summary>
        public dynamic skladniki { get { return algorEngine.GetVariable("skladniki"); } set { algorEngine.SetVariable("skladniki", value); } }
        public dynamic sklsel { get { return algorEngine.GetVariable("sklsel"); } set { algorEngine.SetVariable("sklsel", value); } }
        public dynamic sko_f { get { return algorEngine.GetVariable("sko_f"); } set { algorEngine.SetVariable("sko_f", value); } }
        public dynamic sko_z { get { return algorEngine.GetVariable("sko_z"); } set { algorEngine.SetVariable("sko_z", value); } }
        public dynamic skompen { get { return algorEngine.GetVariable("skompen"); } set { algorEngine.SetVariable("skompen", value); } }
        public dynamic skompen1 { get { return algorEngine.GetVariable("skompen1"); } set { algorEngine.SetVariable("skompen1", value); } }
        public dynamic skompen2 { get { return algorEngine.GetVariable("skompen2"); } set { algorEngine.SetVariable("skompen2", value); } }
        public dynamic skompenO { get { return algorEngine.GetVariable("skompenO"); } set { algorEngine.SetVariable("skompenO", value); } }
        /// <summary>
        /// skonta, skonta1 and skonta2 have three distinct keys, so writing one leaves the other
        /// two unchanged.
        /// </summary>
        public dynamic skonta { get { return algorEngine.GetVariable("skonta"); } set { algorEngine.SetVariable("skonta", value); } }
        public dynamic skonta1 { get { return algorEngine.GetVariable("skonta1"); } set { algorEngine.SetVariable("skonta1", value); } }
        public dynamic skonta2 { get { return algorEngine.GetVariable("skonta2"); } set { algorEngine.SetVariable("skonta2", value); } }
    }
}
