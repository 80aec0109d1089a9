
/*
 * Exposes variables held by the algorithm engine as dynamic properties on the partial AlgorBase
 * class, so algorithm code can read and assign them like ordinary members. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable with a key string
 * identical to the property name, so this class stores nothing itself.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed dynamic, so operations on the returned value are bound at run time and a type
        /// mismatch shows up as a runtime error, not a compile error.
        /// </summary>
        public dynamic TpNOC { get { return algorEngine.GetVariable("TpNOC"); } set { algorEngine.SetVariable("TpNOC", value); } }
        public dynamic TpNSW { get { return algorEngine.GetVariable("TpNSW"); } set { algorEngine.SetVariable("TpNSW", value); } }
        /// <summary>
        /// Keys are passed exactly as written, including case; tpo and TPo differ only in case, so
        /// a rename must keep property and key string in step.
        /// </summary>
        public dynamic tpo { get { return algorEngine.GetVariable("tpo"); } set { algorEngine.SetVariable("tpo", value); } }
        public dynamic TPo { get { return algorEngine.GetVariable("TPo"); } set { algorEngine.SetVariable("TPo", value); } }
        public dynamic TPola { get { return algorEngine.GetVariable("TPola"); } set { algorEngine.SetVariable("TPola", value); } }
        public dynamic TPolaM { get { return algorEngine.GetVariable("TPolaM"); } set { algorEngine.SetVariable("TPolaM", value); } }
        public dynamic TPolaMO { get { return algorEngine.GetVariable("TPolaMO"); } set { algorEngine.SetVariable("TPolaMO", value); } }
        public dynamic TPOld { get { return algorEngine.GetVariable("TPOld"); } set { algorEngine.SetVariable("TPOld", value); } }
        public dynamic TPOLE { get { return algorEngine.GetVariable("TPOLE"); } set { algorEngine.SetVariable("TPOLE", value); } }
        public dynamic TPOLE2 { get { return algorEngine.GetVariable("TPOLE2"); } set { algorEngine.SetVariable("TPOLE2", value); } }
        /// <summary>
        /// Tpoz and TPoz are another pair whose keys differ only in case.
        /// </summary>
        public dynamic Tpoz { get { return algorEngine.GetVariable("Tpoz"); } set { algorEngine.SetVariable("Tpoz", value); } }
        public dynamic TPoz { get { return algorEngine.GetVariable("TPoz"); } set { algorEngine.SetVariable("TPoz", value); } }
        public dynamic Tpoz_g { get { return algorEngine.GetVariable("Tpoz_g"); } set { algorEngine.SetVariable("Tpoz_g", value); } }
        public dynamic TPozrap { get { return algorEngine.GetVariable("TPozrap"); } set { algorEngine.SetVariable("TPozrap", value); } }
        public dynamic TPozycja { get { return algorEngine.GetVariable("TPozycja"); } set { algorEngine.SetVariable("TPozycja", value); } }
        public dynamic TpPOD { get { return algorEngine.GetVariable("TpPOD"); } set { algorEngine.SetVariable("TpPOD", value); } }
        /// <summary>
        /// tpr and TPr likewise use keys that differ only in case.
        /// </summary>
        public dynamic tpr { get { return algorEngine.GetVariable("tpr"); } set { algorEngine.SetVariable("tpr", value); } }
        public dynamic TPr { get { return algorEngine.GetVariable("TPr"); } set { algorEngine.SetVariable("TPr", value); } }

    }
}
