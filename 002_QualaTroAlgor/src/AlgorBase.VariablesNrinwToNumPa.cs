/*
 * Exposes a block of engine variables as dynamic properties on AlgorBase. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing a string key
 * equal to the property's name. The class stores none of these values itself, so every read goes
 * back to the engine and the engine holds all the state.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the property is dynamic, member access and conversions on the returned value are
        /// bound at run time, so a type mismatch shows up as a runtime error rather than a compile
        /// error.
        /// </summary>
        public dynamic nrinw { get { return algorEngine.GetVariable("nrinw"); } set { algorEngine.SetVariable("nrinw", value); } }
        public dynamic nrkalk { get { return algorEngine.GetVariable("nrkalk"); } set { algorEngine.SetVariable("nrkalk", value); } }
        public dynamic nrkontr { get { return algorEngine.GetVariable("nrkontr"); } set { algorEngine.SetVariable("nrkontr", value); } }
        public dynamic nrkop { get { return algorEngine.GetVariable("nrkop"); } set { algorEngine.SetVariable("nrkop", value); } }
        public dynamic nrs { get { return algorEngine.GetVariable("nrs"); } set { algorEngine.SetVariable("nrs", value); } }
        public dynamic nrs1 { get { return algorEngine.GetVariable("nrs1"); } set { algorEngine.SetVariable("nrs1", value); } }
        public dynamic nrs2 { get { return algorEngine.GetVariable("nrs2"); } set { algorEngine.SetVariable("nrs2", value); } }
        public dynamic ns { get { return algorEngine.GetVariable("ns"); } set { algorEngine.SetVariable("ns", value); } }
        public dynamic NSEL { get { return algorEngine.GetVariable("NSEL"); } set { algorEngine.SetVariable("NSEL", value); } }
        public dynamic nstr { get { return algorEngine.GetVariable("nstr"); } set { algorEngine.SetVariable("nstr", value); } }
        public dynamic nstrona { get { return algorEngine.GetVariable("nstrona"); } set { algorEngine.SetVariable("nstrona", value); } }
        public dynamic nt_opis { get { return algorEngine.GetVariable("nt_opis"); } set { algorEngine.SetVariable("nt_opis", value); } }
        public dynamic num { get { return algorEngine.GetVariable("num"); } set { algorEngine.SetVariable("num", value); } }
        /// <summary>
        /// The key string matches the property name exactly, including case, so NUM and num on the
        /// line above pass different key strings to the engine.
        /// </summary>
        public dynamic NUM { get { return algorEngine.GetVariable("NUM"); } set { algorEngine.SetVariable("NUM", value); } }
        public dynamic num_bp { get { return algorEngine.GetVariable("num_bp"); } set { algorEngine.SetVariable("num_bp", value); } }
        public dynamic num_bw { get { return algorEngine.GetVariable("num_bw"); } set { algorEngine.SetVariable("num_bw", value); } }
        public dynamic num_kontr { get { return algorEngine.GetVariable("num_kontr"); } set { algorEngine.SetVariable("num_kontr", value); } }
        /// <summary>
        /// The getter and setter use the same literal key, which is separate from the property
        /// name, so renaming the property without editing both strings leaves it reaching the old
        /// engine variable.
        /// </summary>
        public dynamic num_pa { get { return algorEngine.GetVariable("num_pa"); } set { algorEngine.SetVariable("num_pa", value); } }
    }
}
