/*
 * Exposes named engine variables as dynamic properties on AlgorBase. Each getter forwards to
 * algorEngine.GetVariable and each setter to algorEngine.SetVariable, passing a fixed name string.
 * No value is kept in the class, so every read asks the engine again and every write goes straight
 * to it. algorEngine must therefore be set before any of these properties is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// value is dynamic, so SetVariable is bound at run time from the value's actual type.
        /// </summary>
        public dynamic datastanO { get { return algorEngine.GetVariable("datastanO"); } set { algorEngine.SetVariable("datastanO", value); } }
        /// <summary>
        /// The getter also returns dynamic, so member access on what datau returns is resolved at
        /// run time, and a wrong member fails only when that line runs.
        /// </summary>
        public dynamic datau { get { return algorEngine.GetVariable("datau"); } set { algorEngine.SetVariable("datau", value); } }
        public dynamic dataw { get { return algorEngine.GetVariable("dataw"); } set { algorEngine.SetVariable("dataw", value); } }
        public dynamic DBank { get { return algorEngine.GetVariable("DBank"); } set { algorEngine.SetVariable("DBank", value); } }
        public dynamic DBE { get { return algorEngine.GetVariable("DBE"); } set { algorEngine.SetVariable("DBE", value); } }
        public dynamic dd { get { return algorEngine.GetVariable("dd"); } set { algorEngine.SetVariable("dd", value); } }
        /// <summary>
        /// DD passes the key "DD" and dd passes "dd", so the two properties share no code path;
        /// whether the engine tells the keys apart depends on GetVariable.
        /// </summary>
        public dynamic DD { get { return algorEngine.GetVariable("DD"); } set { algorEngine.SetVariable("DD", value); } }
        public dynamic dd1 { get { return algorEngine.GetVariable("dd1"); } set { algorEngine.SetVariable("dd1", value); } }
        public dynamic dd2 { get { return algorEngine.GetVariable("dd2"); } set { algorEngine.SetVariable("dd2", value); } }
        public dynamic ddd { get { return algorEngine.GetVariable("ddd"); } set { algorEngine.SetVariable("ddd", value); } }
        public dynamic ddow { get { return algorEngine.GetVariable("ddow"); } set { algorEngine.SetVariable("ddow", value); } }
        public dynamic def { get { return algorEngine.GetVariable("def"); } set { algorEngine.SetVariable("def", value); } }
        public dynamic Def { get { return algorEngine.GetVariable("Def"); } set { algorEngine.SetVariable("Def", value); } }
        public dynamic dekr { get { return algorEngine.GetVariable("dekr"); } set { algorEngine.SetVariable("dekr", value); } }
        public dynamic dekret { get { return algorEngine.GetVariable("dekret"); } set { algorEngine.SetVariable("dekret", value); } }
        /// <summary>
        /// The key string is written separately from the property name, so renaming one without the
        /// other makes the property read and write a different engine variable.
        /// </summary>
        public dynamic delete_dekret { get { return algorEngine.GetVariable("delete_dekret"); } set { algorEngine.SetVariable("delete_dekret", value); } }
        public dynamic dend { get { return algorEngine.GetVariable("dend"); } set { algorEngine.SetVariable("dend", value); } }
        /// <summary>
        /// The setter stores value under "DEnd", and a later read of DEnd returns whatever the
        /// engine then holds for that key.
        /// </summary>
        public dynamic DEnd { get { return algorEngine.GetVariable("DEnd"); } set { algorEngine.SetVariable("DEnd", value); } }
    }
}
