/*
 * Exposes a set of named algorithm variables as dynamic properties of AlgorBase, each a thin
 * pass-through to algorEngine. A read calls GetVariable with a fixed string key, and a write calls
 * SetVariable with the same key. No value is held in this class, so every access reaches the
 * engine again. The key in each accessor is spelled exactly like its property name, including its
 * mix of upper and lower case.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        #region Variables

        /// <summary>
        /// Because the type is dynamic, whatever GetVariable returns is handed back without
        /// conversion, and member or operator checks on it are deferred to run time.
        /// </summary>
        public dynamic TP
        {
            get { return algorEngine.GetVariable("TP"); }
            // The assigned value is passed to the engine as given, so reading TP afterwards
            // returns whatever the engine then reports for "TP", not a copy kept here.
            set { algorEngine.SetVariable("TP", value); }
        }

        public dynamic Tp050
        {
            get { return algorEngine.GetVariable("Tp050"); }
            set { algorEngine.SetVariable("Tp050", value); }
        }

        public dynamic tp1
        {
            get { return algorEngine.GetVariable("tp1"); }
            set { algorEngine.SetVariable("tp1", value); }
        }

        public dynamic Tp100
        {
            get { return algorEngine.GetVariable("Tp100"); }
            set { algorEngine.SetVariable("Tp100", value); }
        }

        public dynamic tp2
        {
            get { return algorEngine.GetVariable("tp2"); }
            set { algorEngine.SetVariable("tp2", value); }
        }

        public dynamic tp2a
        {
            get { return algorEngine.GetVariable("tp2a"); }
            set { algorEngine.SetVariable("tp2a", value); }
        }

        public dynamic tp3
        {
            get { return algorEngine.GetVariable("tp3"); }
            set { algorEngine.SetVariable("tp3", value); }
        }

        public dynamic tp40
        {
            get { return algorEngine.GetVariable("tp40"); }
            set { algorEngine.SetVariable("tp40", value); }
        }

        public dynamic TPa0
        {
            get { return algorEngine.GetVariable("TPa0"); }
            set { algorEngine.SetVariable("TPa0", value); }
        }

        public dynamic TPa1
        {
            get { return algorEngine.GetVariable("TPa1"); }
            set { algorEngine.SetVariable("TPa1", value); }
        }

        public dynamic TPa1C
        {
            get { return algorEngine.GetVariable("TPa1C"); }
            set { algorEngine.SetVariable("TPa1C", value); }
        }

        public dynamic TPa2
        {
            get { return algorEngine.GetVariable("TPa2"); }
            set { algorEngine.SetVariable("TPa2", value); }
        }

        public dynamic TPa2C
        {
            get { return algorEngine.GetVariable("TPa2C"); }
            set { algorEngine.SetVariable("TPa2C", value); }
        }

        public dynamic TPAR
        {
            get { return algorEngine.GetVariable("TPAR"); }
            set { algorEngine.SetVariable("TPAR", value); }
        }

        public dynamic TPath
        {
            get { return algorEngine.GetVariable("TPath"); }
            set { algorEngine.SetVariable("TPath", value); }
        }

        public dynamic TpDYZ
        {
            get { return algorEngine.GetVariable("TpDYZ"); }
            set { algorEngine.SetVariable("TpDYZ", value); }
        }

        public dynamic tpk
        {
            get { return algorEngine.GetVariable("tpk"); }
            set { algorEngine.SetVariable("tpk", value); }
        }

        /// <summary>
        /// The getter and setter each name their key separately, so when a property here is added
        /// or renamed, both strings must be changed together or the two accessors will address
        /// different engine variables.
        /// </summary>
        public dynamic TpNAD
        {
            get { return algorEngine.GetVariable("TpNAD"); }
            set { algorEngine.SetVariable("TpNAD", value); }
        }

        #endregion

    }
}
