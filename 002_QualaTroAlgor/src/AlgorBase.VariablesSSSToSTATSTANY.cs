/*
 * Exposes a group of named script variables as dynamic properties of the algorithm base class,
 * each one forwarding straight to the engine held in algorEngine. A getter calls GetVariable with
 * the property's own name as the key, and a setter calls SetVariable with that key and the
 * assigned value. No value is kept in the class, so every read asks the engine again and every
 * write lands there at once.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor {
    public abstract partial class AlgorBase {

        /// <summary>
        /// Typed as dynamic, so members used on the returned value are resolved only at run time,
        /// and a wrong member name fails there rather than at compile time.
        /// </summary>
        public dynamic SSS { get { return this.algorEngine.GetVariable("SSS"); } set { this.algorEngine.SetVariable("SSS", value); } }
        /// <summary>
        /// st, sT and ST each pass their own spelling as the key, so a rename must keep the exact
        /// letter case of the string.
        /// </summary>
        public dynamic st { get { return this.algorEngine.GetVariable("st"); } set { this.algorEngine.SetVariable("st", value); } }
        public dynamic sT { get { return this.algorEngine.GetVariable("sT"); } set { this.algorEngine.SetVariable("sT", value); } }
        public dynamic ST { get { return this.algorEngine.GetVariable("ST"); } set { this.algorEngine.SetVariable("ST", value); } }
        public dynamic st1 { get { return this.algorEngine.GetVariable("st1"); } set { this.algorEngine.SetVariable("st1", value); } }
        public dynamic st2 { get { return this.algorEngine.GetVariable("st2"); } set { this.algorEngine.SetVariable("st2", value); } }
        public dynamic st3 { get { return this.algorEngine.GetVariable("st3"); } set { this.algorEngine.SetVariable("st3", value); } }
        public dynamic STA { get { return this.algorEngine.GetVariable("STA"); } set { this.algorEngine.SetVariable("STA", value); } }
        public dynamic stan { get { return this.algorEngine.GetVariable("stan"); } set { this.algorEngine.SetVariable("stan", value); } }
        /// <summary>
        /// The key string must match the property name character for character, underscore
        /// included, for reads and writes to reach the same variable.
        /// </summary>
        public dynamic stan_okresy { get { return this.algorEngine.GetVariable("stan_okresy"); } set { this.algorEngine.SetVariable("stan_okresy", value); } }
        public dynamic STANYFULL { get { return this.algorEngine.GetVariable("STANYFULL"); } set { this.algorEngine.SetVariable("STANYFULL", value); } }
        public dynamic stanyujemne { get { return this.algorEngine.GetVariable("stanyujemne"); } set { this.algorEngine.SetVariable("stanyujemne", value); } }
        public dynamic start { get { return this.algorEngine.GetVariable("start"); } set { this.algorEngine.SetVariable("start", value); } }
        public dynamic START { get { return this.algorEngine.GetVariable("START"); } set { this.algorEngine.SetVariable("START", value); } }
        public dynamic start1 { get { return this.algorEngine.GetVariable("start1"); } set { this.algorEngine.SetVariable("start1", value); } }
        public dynamic startuj { get { return this.algorEngine.GetVariable("startuj"); } set { this.algorEngine.SetVariable("startuj", value); } }
        public dynamic stat { get { return this.algorEngine.GetVariable("stat"); } set { this.algorEngine.SetVariable("stat", value); } }
        /// <summary>
        /// Properties with the same pattern can be added to this partial class by copying a line
        /// and changing both the name and the key.
        /// </summary>
        public dynamic STATSTANY { get { return this.algorEngine.GetVariable("STATSTANY"); } set { this.algorEngine.SetVariable("STATSTANY", value); } }
    }
}
