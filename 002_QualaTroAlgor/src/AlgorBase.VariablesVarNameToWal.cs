/*
 * Exposes script variables as dynamic properties of the algorithm base, and each getter or setter
 * forwards to the engine's variable store under a string key. The class keeps no state of its own,
 * so a read returns whatever the engine holds at that moment, and a value set from either C# or a
 * script is visible to the other. Only w adds behaviour: it supplies a fallback delegate when the
 * engine returns null.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        public dynamic varName
        {
            // The string literal, not the property name, is the key the engine sees, so renaming
            // one without the other splits the C# view from the script's view.
            get { return algorEngine.GetVariable("varName"); }
            set { algorEngine.SetVariable("varName", value); }
        }

        public dynamic vat
        {
            get { return algorEngine.GetVariable("vat"); }
            set { algorEngine.SetVariable("vat", value); }
        }

        public dynamic vat_poz
        {
            get { return algorEngine.GetVariable("vat_poz"); }
            set { algorEngine.SetVariable("vat_poz", value); }
        }

        /// <summary>
        /// VER and version use the separate keys "VER" and "version", so setting one leaves the
        /// other unchanged.
        /// </summary>
        public dynamic VER
        {
            get { return algorEngine.GetVariable("VER"); }
            set { algorEngine.SetVariable("VER", value); }
        }

        public dynamic version
        {
            get { return algorEngine.GetVariable("version"); }
            set { algorEngine.SetVariable("version", value); }
        }

        /// <summary>
        /// A script calls w with the line it runs (BUDZET01's trace): unset, the line goes to the trace listeners.
        /// </summary>
        public dynamic w
        {
            // The fallback is built on each read and never stored, so the engine's variable stays
            // null; for example, w("x") with nothing set sends "x" to Trace.WriteLine.
            get { return algorEngine.GetVariable("w") ?? (System.Action<string>)(line => System.Diagnostics.Trace.WriteLine(line)); }
            set { algorEngine.SetVariable("w", value); }
        }

        public dynamic W
        {
            // "W" is a different key string from "w" and gets no fallback, so it returns null when
            // unset.
            get { return algorEngine.GetVariable("W"); }
            set { algorEngine.SetVariable("W", value); }
        }

        public dynamic w_mat
        {
            get { return algorEngine.GetVariable("w_mat"); }
            set { algorEngine.SetVariable("w_mat", value); }
        }

        public dynamic w_nab
        {
            get { return algorEngine.GetVariable("w_nab"); }
            set { algorEngine.SetVariable("w_nab", value); }
        }

        public dynamic w0
        {
            // w0 through w4 and w11 each have their own key, and none of them falls back to a
            // default like w does.
            get { return algorEngine.GetVariable("w0"); }
            set { algorEngine.SetVariable("w0", value); }
        }

        public dynamic w1
        {
            get { return algorEngine.GetVariable("w1"); }
            set { algorEngine.SetVariable("w1", value); }
        }

        public dynamic w11
        {
            get { return algorEngine.GetVariable("w11"); }
            set { algorEngine.SetVariable("w11", value); }
        }

        public dynamic w2
        {
            get { return algorEngine.GetVariable("w2"); }
            set { algorEngine.SetVariable("w2", value); }
        }

        public dynamic w3
        {
            get { return algorEngine.GetVariable("w3"); }
            set { algorEngine.SetVariable("w3", value); }
        }

        public dynamic w4
        {
            get { return algorEngine.GetVariable("w4"); }
            set { algorEngine.SetVariable("w4", value); }
        }

        public dynamic wa
        {
            get { return algorEngine.GetVariable("wa"); }
            set { algorEngine.SetVariable("wa", value); }
        }

        public dynamic waga
        {
            get { return algorEngine.GetVariable("waga"); }
            set { algorEngine.SetVariable("waga", value); }
        }

        public dynamic wal
        {
            get { return algorEngine.GetVariable("wal"); }
            set { algorEngine.SetVariable("wal", value); }
        }
    }
}
