/*
 * Exposes named algorithm variables as properties of AlgorBase. None of them holds a value itself:
 * each forwards reads to algorEngine.GetVariable and writes to algorEngine.SetVariable, using a
 * string key equal to the property name. The value therefore lives in the engine, so a write
 * through one property is seen by any later read of the same key, whichever code made it.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// Typed dynamic, so member access and conversions on the returned value are bound at run
        /// time against whatever object the engine stores, and a mismatch surfaces then rather than
        /// at compile time.
        /// </summary>
        public dynamic Tspoz_wypr
        {
            get { return algorEngine.GetVariable("Tspoz_wypr"); }
            set { algorEngine.SetVariable("Tspoz_wypr", value); }
        }
        public dynamic TSprawdz
        {
            get { return algorEngine.GetVariable("TSprawdz"); }
            set { algorEngine.SetVariable("TSprawdz", value); }
        }
        public dynamic tss
        {
            get { return algorEngine.GetVariable("tss"); }
            set { algorEngine.SetVariable("tss", value); }
        }
        public dynamic TSt
        {
            get { return algorEngine.GetVariable("TSt"); }
            set { algorEngine.SetVariable("TSt", value); }
        }
        public dynamic TStan
        {
            get { return algorEngine.GetVariable("TStan"); }
            set { algorEngine.SetVariable("TStan", value); }
        }
        public dynamic TSTART
        {
            get { return algorEngine.GetVariable("TSTART"); }
            set { algorEngine.SetVariable("TSTART", value); }
        }
        public dynamic TStatus
        {
            get { return algorEngine.GetVariable("TStatus"); }
            set { algorEngine.SetVariable("TStatus", value); }
        }
        public dynamic Tsuby
        {
            get { return algorEngine.GetVariable("Tsuby"); }
            set { algorEngine.SetVariable("Tsuby", value); }
        }
        public dynamic Tsuby2
        {
            get { return algorEngine.GetVariable("Tsuby2"); }
            set { algorEngine.SetVariable("Tsuby2", value); }
        }
        /// <summary>
        /// Tsum and TSum pass keys that differ only in letter case, so when copying or renaming a
        /// property the key string must be kept exactly as spelled to reach the intended variable.
        /// </summary>
        public dynamic Tsum
        {
            get { return algorEngine.GetVariable("Tsum"); }
            set { algorEngine.SetVariable("Tsum", value); }
        }
        public dynamic TSum
        {
            get { return algorEngine.GetVariable("TSum"); }
            set { algorEngine.SetVariable("TSum", value); }
        }
        public dynamic Tsum_g
        {
            get { return algorEngine.GetVariable("Tsum_g"); }
            set { algorEngine.SetVariable("Tsum_g", value); }
        }
        public dynamic Tsum_kolvat
        {
            get { return algorEngine.GetVariable("Tsum_kolvat"); }
            set { algorEngine.SetVariable("Tsum_kolvat", value); }
        }
        /// <summary>
        /// TSum0 through TSum4 each pass their full literal name as the key, with no index
        /// arithmetic here.
        /// </summary>
        public dynamic TSum0
        {
            get { return algorEngine.GetVariable("TSum0"); }
            set { algorEngine.SetVariable("TSum0", value); }
        }
        public dynamic TSum1
        {
            get { return algorEngine.GetVariable("TSum1"); }
            set { algorEngine.SetVariable("TSum1", value); }
        }
        public dynamic TSum2
        {
            get { return algorEngine.GetVariable("TSum2"); }
            set { algorEngine.SetVariable("TSum2", value); }
        }
        public dynamic TSum3
        {
            get { return algorEngine.GetVariable("TSum3"); }
            set { algorEngine.SetVariable("TSum3", value); }
        }
        /// <summary>
        /// A new variable follows the same pattern: a getter and a setter that pass one identical
        /// literal key.
        /// </summary>
        public dynamic TSum4
        {
            get { return algorEngine.GetVariable("TSum4"); }
            set { algorEngine.SetVariable("TSum4", value); }
        }
    }
}
