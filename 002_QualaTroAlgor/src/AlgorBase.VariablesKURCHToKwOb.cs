/*
 * Exposes named variables of the algorithm engine as dynamic properties of AlgorBase, so algorithm
 * code can read and write them like fields. Each getter passes the property's own name as a string
 * key to algorEngine.GetVariable, and each setter passes that key and the assigned value to
 * SetVariable. No value is held in the object itself, so every read returns whatever the engine
 * currently has. Touching any of these while algorEngine is null throws.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {

        /// <summary>
        /// The declared type is dynamic, so member access and arithmetic on the result are bound at
        /// run time, and a type mismatch shows up as a runtime error rather than a compile error.
        /// </summary>
        public  dynamic KURCH {
            get { return algorEngine.GetVariable("KURCH"); }
            set { algorEngine.SetVariable("KURCH", value); }
        } //kurs curife jeżeli waluta inna niż PLN

        public  dynamic kurs {
            get { return algorEngine.GetVariable("kurs"); }
            set { algorEngine.SetVariable("kurs", value); }
        }

        public  dynamic kv {
            get { return algorEngine.GetVariable("kv"); }
            set { algorEngine.SetVariable("kv", value); }
        }

        public  dynamic kvat {
            get { return algorEngine.GetVariable("kvat"); }
            set { algorEngine.SetVariable("kvat", value); }
        }

        /// <summary>
        /// Each key string must match its property name exactly, including case. kw and KW pass
        /// "kw" and "KW", and a copied block left with the wrong key would make two properties
        /// share one engine variable.
        /// </summary>
        public  dynamic kw {
            get { return algorEngine.GetVariable("kw"); }
            set { algorEngine.SetVariable("kw", value); }
        }
        public  dynamic KW {
            get { return algorEngine.GetVariable("KW"); }
            set { algorEngine.SetVariable("KW", value); }
        }

        public  dynamic kw_f {
            get { return algorEngine.GetVariable("kw_f"); }
            set { algorEngine.SetVariable("kw_f", value); }
        }
        public  dynamic kw_fak {
            get { return algorEngine.GetVariable("kw_fak"); }
            set { algorEngine.SetVariable("kw_fak", value); }
        }
        public  dynamic kw_fakt_limit {
            get { return algorEngine.GetVariable("kw_fakt_limit"); }
            set { algorEngine.SetVariable("kw_fakt_limit", value); }
        }
        public  dynamic kw_fakw {
            get { return algorEngine.GetVariable("kw_fakw"); }
            set { algorEngine.SetVariable("kw_fakw", value); }
        }
        public  dynamic kw_limit {
            get { return algorEngine.GetVariable("kw_limit"); }
            set { algorEngine.SetVariable("kw_limit", value); }
        }
        public  dynamic kw_mc {
            get { return algorEngine.GetVariable("kw_mc"); }
            set { algorEngine.SetVariable("kw_mc", value); }
        }
        public  dynamic kw_nal {
            get { return algorEngine.GetVariable("kw_nal"); }
            set { algorEngine.SetVariable("kw_nal", value); }
        }
        public  dynamic kw_nalw {
            get { return algorEngine.GetVariable("kw_nalw"); }
            set { algorEngine.SetVariable("kw_nalw", value); }
        }
        public  dynamic kw_nalzob {
            get { return algorEngine.GetVariable("kw_nalzob"); }
            set { algorEngine.SetVariable("kw_nalzob", value); }
        }
        public  dynamic kw_nar {
            get { return algorEngine.GetVariable("kw_nar"); }
            set { algorEngine.SetVariable("kw_nar", value); }
        }
        public  dynamic kw_o {
            get { return algorEngine.GetVariable("kw_o"); }
            set { algorEngine.SetVariable("kw_o", value); }
        }
        /// <summary>
        /// kw_o and kw_ob share the kw prefix but are separate keys, and each property touches only
        /// its own key.
        /// </summary>
        public  dynamic kw_ob {
            get { return algorEngine.GetVariable("kw_ob"); }
            set { algorEngine.SetVariable("kw_ob", value); }
        }
    }
}
