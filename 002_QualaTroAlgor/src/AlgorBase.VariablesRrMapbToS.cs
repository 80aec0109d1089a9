/*
 * Exposes named engine variables as dynamic properties on AlgorBase: each getter reads and each
 * setter writes through algorEngine, using a string key equal to the property's name. The object
 * holds no copy of these values, so a read returns whatever the engine currently stores under that
 * key, and writes made elsewhere under the same key show up here. Because the properties are typed
 * dynamic, any type mismatch in these values surfaces only at runtime, where the value is used.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string literal, not the property name, selects the engine entry. Renaming the
        /// property alone leaves the key unchanged, while editing the literal points the property
        /// at a different variable.
        /// </summary>
        public dynamic rr_mapb
        {
            get { return this.algorEngine.GetVariable("rr_mapb"); }
            set { this.algorEngine.SetVariable("rr_mapb", value); }
        }

        public dynamic rr_wn
        {
            get { return this.algorEngine.GetVariable("rr_wn"); }
            set { this.algorEngine.SetVariable("rr_wn", value); }
        }

        public dynamic rr_wnpb
        {
            get { return this.algorEngine.GetVariable("rr_wnpb"); }
            set { this.algorEngine.SetVariable("rr_wnpb", value); }
        }

        public dynamic RRMM
        {
            get { return this.algorEngine.GetVariable("RRMM"); }
            set { this.algorEngine.SetVariable("RRMM", value); }
        }

        public dynamic rtf0
        {
            get { return this.algorEngine.GetVariable("rtf0"); }
            set { this.algorEngine.SetVariable("rtf0", value); }
        }

        public dynamic rtf1
        {
            get { return this.algorEngine.GetVariable("rtf1"); }
            set { this.algorEngine.SetVariable("rtf1", value); }
        }

        /// <summary>
        /// RTF1 and rtf1 are separate C# members that pass different key strings. Whether they
        /// reach separate stored values depends on how the engine compares keys.
        /// </summary>
        public dynamic RTF1
        {
            get { return this.algorEngine.GetVariable("RTF1"); }
            set { this.algorEngine.SetVariable("RTF1", value); }
        }

        public dynamic rtf2
        {
            get { return this.algorEngine.GetVariable("rtf2"); }
            set { this.algorEngine.SetVariable("rtf2", value); }
        }

        public dynamic rtf3
        {
            get { return this.algorEngine.GetVariable("rtf3"); }
            set { this.algorEngine.SetVariable("rtf3", value); }
        }

        public dynamic rtf4
        {
            get { return this.algorEngine.GetVariable("rtf4"); }
            set { this.algorEngine.SetVariable("rtf4", value); }
        }

        public dynamic rtf6
        {
            get { return this.algorEngine.GetVariable("rtf6"); }
            set { this.algorEngine.SetVariable("rtf6", value); }
        }

        public dynamic rtm
        {
            get { return this.algorEngine.GetVariable("rtm"); }
            set { this.algorEngine.SetVariable("rtm", value); }
        }

        public dynamic rtp
        {
            get { return this.algorEngine.GetVariable("rtp"); }
            set { this.algorEngine.SetVariable("rtp", value); }
        }

        public dynamic rtw
        {
            get { return this.algorEngine.GetVariable("rtw"); }
            set { this.algorEngine.SetVariable("rtw", value); }
        }

        public dynamic run
        {
            get { return this.algorEngine.GetVariable("run"); }
            set { this.algorEngine.SetVariable("run", value); }
        }

        public dynamic RV
        {
            get { return this.algorEngine.GetVariable("RV"); }
            set { this.algorEngine.SetVariable("RV", value); }
        }

        public dynamic s
        {
            get { return this.algorEngine.GetVariable("s"); }
            set { this.algorEngine.SetVariable("s", value); }
        }

        /// <summary>
        /// S likewise differs from s above only by case. Every accessor here dereferences
        /// algorEngine, so it must be assigned before any of these properties is first read or
        /// written.
        /// </summary>
        public dynamic S
        {
            get { return this.algorEngine.GetVariable("S"); }
            set { this.algorEngine.SetVariable("S", value); }
        }
    }
}
