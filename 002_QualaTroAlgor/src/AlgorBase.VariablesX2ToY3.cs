/*
 * Gives the partial AlgorBase class typed-as-dynamic properties that forward every get and set to
 * algorEngine under a string key equal to the property's own name. No backing fields are kept
 * here, so the class holds no copy of these values and each access goes to the engine.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {
        /// <summary>
        /// The key string must stay identical to the property name; changing one without the other
        /// would make the property read and write a different engine variable.
        /// </summary>
        public dynamic x2 { get { return algorEngine.GetVariable("x2"); } set { algorEngine.SetVariable("x2", value); } }
        public dynamic x3 { get { return algorEngine.GetVariable("x3"); } set { algorEngine.SetVariable("x3", value); } }
        public dynamic x4 { get { return algorEngine.GetVariable("x4"); } set { algorEngine.SetVariable("x4", value); } }
        public dynamic x5 { get { return algorEngine.GetVariable("x5"); } set { algorEngine.SetVariable("x5", value); } }
        public dynamic x6 { get { return algorEngine.GetVariable("x6"); } set { algorEngine.SetVariable("x6", value); } }
        public dynamic x7 { get { return algorEngine.GetVariable("x7"); } set { algorEngine.SetVariable("x7", value); } }
        public dynamic x8 { get { return algorEngine.GetVariable("x8"); } set { algorEngine.SetVariable("x8", value); } }
        public dynamic x9 { get { return algorEngine.GetVariable("x9"); } set { algorEngine.SetVariable("x9", value); } }
        /// <summary>
        /// Being dynamic, values read here are bound at run time, so a type mismatch in caller code
        /// surfaces as a runtime error rather than at compile time.
        /// </summary>
        public dynamic xDraw { get { return algorEngine.GetVariable("xDraw"); } set { algorEngine.SetVariable("xDraw", value); } }
        public dynamic xMaxDraw { get { return algorEngine.GetVariable("xMaxDraw"); } set { algorEngine.SetVariable("xMaxDraw", value); } }
        public dynamic xx { get { return algorEngine.GetVariable("xx"); } set { algorEngine.SetVariable("xx", value); } }
        public dynamic xyz { get { return algorEngine.GetVariable("xyz"); } set { algorEngine.SetVariable("xyz", value); } }
        public dynamic y { get { return algorEngine.GetVariable("y"); } set { algorEngine.SetVariable("y", value); } }
        /// <summary>
        /// The key keeps the underscore exactly as written.
        /// </summary>
        public dynamic y_wewn { get { return algorEngine.GetVariable("y_wewn"); } set { algorEngine.SetVariable("y_wewn", value); } }
        public dynamic y0 { get { return algorEngine.GetVariable("y0"); } set { algorEngine.SetVariable("y0", value); } }
        public dynamic y1 { get { return algorEngine.GetVariable("y1"); } set { algorEngine.SetVariable("y1", value); } }
        public dynamic y2 { get { return algorEngine.GetVariable("y2"); } set { algorEngine.SetVariable("y2", value); } }
        public dynamic y3 { get { return algorEngine.GetVariable("y3"); } set { algorEngine.SetVariable("y3", value); } }
    }
}
