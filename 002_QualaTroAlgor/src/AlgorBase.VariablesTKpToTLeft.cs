/*
 * Exposes a group of engine variables as properties of the algorithm base class, each forwarding
 * reads and writes to algorEngine under a string key equal to the property's name. Nothing is
 * stored here: every get asks the engine again and every set writes straight through, so the
 * values live only in the engine's variable store. The properties are dynamic, so the type of what
 * is stored or read is checked at run time, not at compile time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming one without the other
        /// points the property at another engine variable.
        /// </summary>
        public dynamic TKp
        {
            get { return algorEngine.GetVariable("TKp"); }
            set { algorEngine.SetVariable("TKp", value); }
        }
        /// <summary>
        /// Spelled with different letter case from TKp, this property uses a separate key string.
        /// </summary>
        public dynamic TKP
        {
            get { return algorEngine.GetVariable("TKP"); }
            set { algorEngine.SetVariable("TKP", value); }
        }
        public dynamic TKpr
        {
            get { return algorEngine.GetVariable("TKpr"); }
            set { algorEngine.SetVariable("TKpr", value); }
        }
        public dynamic TKPR
        {
            get { return algorEngine.GetVariable("TKPR"); }
            set { algorEngine.SetVariable("TKPR", value); }
        }
        public dynamic TKr
        {
            get { return algorEngine.GetVariable("TKr"); }
            set { algorEngine.SetVariable("TKr", value); }
        }
        public dynamic TKrp
        {
            get { return algorEngine.GetVariable("TKrp"); }
            set { algorEngine.SetVariable("TKrp", value); }
        }
        public dynamic TKs
        {
            get { return algorEngine.GetVariable("TKs"); }
            set { algorEngine.SetVariable("TKs", value); }
        }
        public dynamic TKS
        {
            get { return algorEngine.GetVariable("TKS"); }
            set { algorEngine.SetVariable("TKS", value); }
        }
        public dynamic TKsi
        {
            get { return algorEngine.GetVariable("TKsi"); }
            set { algorEngine.SetVariable("TKsi", value); }
        }
        public dynamic TKSI
        {
            get { return algorEngine.GetVariable("TKSI"); }
            set { algorEngine.SetVariable("TKSI", value); }
        }

        /// <summary>
        /// TKumul, TKumul1 and TKumul20 are three separate keys; the number at the end is part of
        /// the key, not an index.
        /// </summary>
        public dynamic TKumul
        {
            get { return algorEngine.GetVariable("TKumul"); }
            set { algorEngine.SetVariable("TKumul", value); }
        }
        public dynamic TKumul1
        {
            get { return algorEngine.GetVariable("TKumul1"); }
            set { algorEngine.SetVariable("TKumul1", value); }
        }
        public dynamic TKumul20
        {
            get { return algorEngine.GetVariable("TKumul20"); }
            set { algorEngine.SetVariable("TKumul20", value); }
        }

        public dynamic TKurs
        {
            get { return algorEngine.GetVariable("TKurs"); }
            set { algorEngine.SetVariable("TKurs", value); }
        }

        public dynamic TL
        {
            get { return algorEngine.GetVariable("TL"); }
            set { algorEngine.SetVariable("TL", value); }
        }

        public dynamic TLaczacy
        {
            get { return algorEngine.GetVariable("TLaczacy"); }
            set { algorEngine.SetVariable("TLaczacy", value); }
        }

        public dynamic TLBloka
        {
            get { return algorEngine.GetVariable("TLBloka"); }
            set { algorEngine.SetVariable("TLBloka", value); }
        }
        /// <summary>
        /// Like the rest, a set here replaces the engine's value under "TLeft" with no check on its
        /// type.
        /// </summary>
        public dynamic TLeft
        {
            get { return algorEngine.GetVariable("TLeft"); }
            set { algorEngine.SetVariable("TLeft", value); }
        }
    }
}
