/*
 * Exposes named engine variables as dynamic properties of AlgorBase, each getter reading and each
 * setter writing through algorEngine under a key string spelled exactly like the property. The
 * properties keep no state of their own, so every read goes back to the engine and returns
 * whatever was last stored under that key by any caller.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the value is dynamic, member access and conversions on it are bound at run time,
        /// so a value of an unexpected type fails only when used, not at compile time.
        /// </summary>
        public dynamic TR20 { get => algorEngine.GetVariable("TR20"); set => algorEngine.SetVariable("TR20", value); }
        public dynamic TRapob { get => algorEngine.GetVariable("TRapob"); set => algorEngine.SetVariable("TRapob", value); }
        /// <summary>
        /// Traz, TRaz and TRAZ pass keys that differ only in case; whether they reach separate
        /// variables depends on how the engine compares keys, and renaming one changes which
        /// variable it reaches.
        /// </summary>
        public dynamic Traz { get => algorEngine.GetVariable("Traz"); set => algorEngine.SetVariable("Traz", value); }
        public dynamic TRaz { get => algorEngine.GetVariable("TRaz"); set => algorEngine.SetVariable("TRaz", value); }
        public dynamic TRAZ { get => algorEngine.GetVariable("TRAZ"); set => algorEngine.SetVariable("TRAZ", value); }
        public dynamic Traz1 { get => algorEngine.GetVariable("Traz1"); set => algorEngine.SetVariable("Traz1", value); }
        public dynamic Trazem { get => algorEngine.GetVariable("Trazem"); set => algorEngine.SetVariable("Trazem", value); }
        public dynamic TRBODP { get => algorEngine.GetVariable("TRBODP"); set => algorEngine.SetVariable("TRBODP", value); }
        public dynamic TRead { get => algorEngine.GetVariable("TRead"); set => algorEngine.SetVariable("TRead", value); }
        public dynamic TRej { get => algorEngine.GetVariable("TRej"); set => algorEngine.SetVariable("TRej", value); }
        public dynamic TREJ { get => algorEngine.GetVariable("TREJ"); set => algorEngine.SetVariable("TREJ", value); }
        public dynamic tresc { get => algorEngine.GetVariable("tresc"); set => algorEngine.SetVariable("tresc", value); }
        public dynamic TRm { get => algorEngine.GetVariable("TRm"); set => algorEngine.SetVariable("TRm", value); }
        public dynamic TRM { get => algorEngine.GetVariable("TRM"); set => algorEngine.SetVariable("TRM", value); }
        public dynamic TRmc { get => algorEngine.GetVariable("TRmc"); set => algorEngine.SetVariable("TRmc", value); }
        public dynamic TRnar { get => algorEngine.GetVariable("TRnar"); set => algorEngine.SetVariable("TRnar", value); }
        public dynamic TRODZ { get => algorEngine.GetVariable("TRODZ"); set => algorEngine.SetVariable("TRODZ", value); }
        public dynamic tRok { get => algorEngine.GetVariable("tRok"); set => algorEngine.SetVariable("tRok", value); }
    }
}
