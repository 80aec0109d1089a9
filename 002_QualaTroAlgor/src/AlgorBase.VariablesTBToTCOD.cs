/*
 * Exposes a run of engine variables as dynamic properties on AlgorBase. Each getter asks
 * algorEngine for the variable whose name matches the property's own name, and each setter stores
 * the assigned value back under that same name. No value is kept in the object itself, so a read
 * returns whatever the engine holds at that moment, including values set by other code through the
 * engine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key and the property name are kept identical by hand. Renaming one without
        /// the other makes the property read and write a different engine variable.
        /// </summary>
        public dynamic TB { get { return algorEngine.GetVariable("TB"); } set { algorEngine.SetVariable("TB", value); } }
        public dynamic TBank { get { return algorEngine.GetVariable("TBank"); } set { algorEngine.SetVariable("TBank", value); } }
        public dynamic TBId { get { return algorEngine.GetVariable("TBId"); } set { algorEngine.SetVariable("TBId", value); } }
        public dynamic TBlok { get { return algorEngine.GetVariable("TBlok"); } set { algorEngine.SetVariable("TBlok", value); } }
        public dynamic TBloka { get { return algorEngine.GetVariable("TBloka"); } set { algorEngine.SetVariable("TBloka", value); } }
        public dynamic TBp { get { return algorEngine.GetVariable("TBp"); } set { algorEngine.SetVariable("TBp", value); } }
        public dynamic TBpNum { get { return algorEngine.GetVariable("TBpNum"); } set { algorEngine.SetVariable("TBpNum", value); } }
        public dynamic TBR { get { return algorEngine.GetVariable("TBR"); } set { algorEngine.SetVariable("TBR", value); } }
        public dynamic TBw { get { return algorEngine.GetVariable("TBw"); } set { algorEngine.SetVariable("TBw", value); } }
        public dynamic TBwNum { get { return algorEngine.GetVariable("TBwNum"); } set { algorEngine.SetVariable("TBwNum", value); } }
        /// <summary>
        /// Because these properties are dynamic, assigning a value of the wrong type is not caught
        /// at compile time; any mismatch shows only when later code uses the value.
        /// </summary>
        public dynamic TC { get { return algorEngine.GetVariable("TC"); } set { algorEngine.SetVariable("TC", value); } }
        public dynamic TCe { get { return algorEngine.GetVariable("TCe"); } set { algorEngine.SetVariable("TCe", value); } }
        public dynamic TCen { get { return algorEngine.GetVariable("TCen"); } set { algorEngine.SetVariable("TCen", value); } }
        public dynamic TCena { get { return algorEngine.GetVariable("TCena"); } set { algorEngine.SetVariable("TCena", value); } }
        public dynamic TCheck { get { return algorEngine.GetVariable("TCheck"); } set { algorEngine.SetVariable("TCheck", value); } }
        public dynamic TCM { get { return algorEngine.GetVariable("TCM"); } set { algorEngine.SetVariable("TCM", value); } }
        public dynamic TCo { get { return algorEngine.GetVariable("TCo"); } set { algorEngine.SetVariable("TCo", value); } }
        public dynamic TCOD { get { return algorEngine.GetVariable("TCOD"); } set { algorEngine.SetVariable("TCOD", value); } }
    }
}
