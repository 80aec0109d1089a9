
/*
 * Exposes variables held by algorEngine as dynamic properties, so derived algorithm code can read
 * and write them like ordinary members. Each getter asks the engine for the variable by a string
 * name, and each setter stores the assigned value back under that same name. No value is kept in
 * this class, so the state lives in the engine between calls.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key must stay identical to the engine's variable name; renaming the property
        /// alone is harmless, but changing the literal points it at another variable. Since the
        /// type is dynamic, members used on the result are bound at run time, so type mismatches
        /// surface only when executed.
        /// </summary>
        public dynamic dziens { get { return algorEngine.GetVariable("dziens"); } set { algorEngine.SetVariable("dziens", value); } }
        public dynamic dzo { get { return algorEngine.GetVariable("dzo"); } set { algorEngine.SetVariable("dzo", value); } }
        public dynamic EDekl { get { return algorEngine.GetVariable("EDekl"); } set { algorEngine.SetVariable("EDekl", value); } }
        public dynamic edit_data { get { return algorEngine.GetVariable("edit_data"); } set { algorEngine.SetVariable("edit_data", value); } }
        public dynamic edit_dowod { get { return algorEngine.GetVariable("edit_dowod"); } set { algorEngine.SetVariable("edit_dowod", value); } }
        public dynamic email { get { return algorEngine.GetVariable("email"); } set { algorEngine.SetVariable("email", value); } }
        public dynamic equal { get { return algorEngine.GetVariable("equal"); } set { algorEngine.SetVariable("equal", value); } }
        public dynamic etap { get { return algorEngine.GetVariable("etap"); } set { algorEngine.SetVariable("etap", value); } }
        public dynamic etapRok { get { return algorEngine.GetVariable("etapRok"); } set { algorEngine.SetVariable("etapRok", value); } }
        public dynamic etat { get { return algorEngine.GetVariable("etat"); } set { algorEngine.SetVariable("etat", value); } }
        public dynamic etat_srednia { get { return algorEngine.GetVariable("etat_srednia"); } set { algorEngine.SetVariable("etat_srednia", value); } }
        public dynamic etatc { get { return algorEngine.GetVariable("etatc"); } set { algorEngine.SetVariable("etatc", value); } }
        public dynamic eto { get { return algorEngine.GetVariable("eto"); } set { algorEngine.SetVariable("eto", value); } }
        /// <summary>
        /// EX, EXI, EXISTS and EXS each pass their own distinct key, so they address separate
        /// engine variables.
        /// </summary>
        public dynamic EX { get { return algorEngine.GetVariable("EX"); } set { algorEngine.SetVariable("EX", value); } }
        public dynamic exe_wer { get { return algorEngine.GetVariable("exe_wer"); } set { algorEngine.SetVariable("exe_wer", value); } }
        public dynamic EXI { get { return algorEngine.GetVariable("EXI"); } set { algorEngine.SetVariable("EXI", value); } }
        public dynamic EXISTS { get { return algorEngine.GetVariable("EXISTS"); } set { algorEngine.SetVariable("EXISTS", value); } }
        public dynamic EXS { get { return algorEngine.GetVariable("EXS"); } set { algorEngine.SetVariable("EXS", value); } }

    }

}
