/*
 * Exposes named values held by the algorithm engine as dynamic properties on this slice of the
 * partial AlgorBase class. Each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable with a key string equal to the property name. No value is kept in this
 * class, so every read goes back to the engine.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the value is dynamic, its members and conversions are resolved only at run time,
        /// so a type mismatch in calling code shows up as a runtime binder error rather than a
        /// compile error.
        /// </summary>
        public dynamic TNaglowek { get { return algorEngine.GetVariable("TNaglowek"); } set { algorEngine.SetVariable("TNaglowek", value); } }
        public dynamic TNagP { get { return algorEngine.GetVariable("TNagP"); } set { algorEngine.SetVariable("TNagP", value); } }
        public dynamic TName { get { return algorEngine.GetVariable("TName"); } set { algorEngine.SetVariable("TName", value); } }
        public dynamic TName1 { get { return algorEngine.GetVariable("TName1"); } set { algorEngine.SetVariable("TName1", value); } }
        public dynamic TName2 { get { return algorEngine.GetVariable("TName2"); } set { algorEngine.SetVariable("TName2", value); } }
        public dynamic TNameSub { get { return algorEngine.GetVariable("TNameSub"); } set { algorEngine.SetVariable("TNameSub", value); } }
        public dynamic Tnap { get { return algorEngine.GetVariable("Tnap"); } set { algorEngine.SetVariable("Tnap", value); } }
        /// <summary>
        /// This key and the one for Tnap above differ only in letter case; TNaz/TNAZ and
        /// TNazwa/TNAZWA below are paired the same way, so editing one string can silently point a
        /// property at its partner's variable.
        /// </summary>
        public dynamic TNap { get { return algorEngine.GetVariable("TNap"); } set { algorEngine.SetVariable("TNap", value); } }
        public dynamic TNaz { get { return algorEngine.GetVariable("TNaz"); } set { algorEngine.SetVariable("TNaz", value); } }
        public dynamic TNAZ { get { return algorEngine.GetVariable("TNAZ"); } set { algorEngine.SetVariable("TNAZ", value); } }
        public dynamic TNazA { get { return algorEngine.GetVariable("TNazA"); } set { algorEngine.SetVariable("TNazA", value); } }
        public dynamic TNazAA { get { return algorEngine.GetVariable("TNazAA"); } set { algorEngine.SetVariable("TNazAA", value); } }
        public dynamic TNazB { get { return algorEngine.GetVariable("TNazB"); } set { algorEngine.SetVariable("TNazB", value); } }
        public dynamic TNazBB { get { return algorEngine.GetVariable("TNazBB"); } set { algorEngine.SetVariable("TNazBB", value); } }
        public dynamic TNazwa { get { return algorEngine.GetVariable("TNazwa"); } set { algorEngine.SetVariable("TNazwa", value); } }
        public dynamic TNAZWA { get { return algorEngine.GetVariable("TNAZWA"); } set { algorEngine.SetVariable("TNAZWA", value); } }
        public dynamic TNB { get { return algorEngine.GetVariable("TNB"); } set { algorEngine.SetVariable("TNB", value); } }
        public dynamic TnBEZ { get { return algorEngine.GetVariable("TnBEZ"); } set { algorEngine.SetVariable("TnBEZ", value); } }
    }
}
