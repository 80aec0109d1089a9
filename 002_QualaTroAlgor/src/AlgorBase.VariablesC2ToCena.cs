/*
 * Exposes variables held by the algorithm engine as dynamic properties on AlgorBase, so derived
 * algorithm code can read and write them like ordinary members. None of these properties stores
 * anything itself. Each getter calls algorEngine.GetVariable with a string key equal to the
 * property's name, and each setter passes the new value to algorEngine.SetVariable under that same
 * key. Every access goes through the engine, so algorEngine must be assigned before any property
 * here is used, or the call throws a NullReferenceException.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {

        #region variables

        /// <summary>
        /// The type is dynamic, so the engine's stored object comes back unconverted. Any member
        /// access or arithmetic on it is bound at run time, and a type mismatch appears as a
        /// runtime binder error rather than a compile error.
        /// </summary>
        public dynamic c2 {
            get {
                // Nothing is cached, so two reads in a row make two engine calls and can return
                // different values if the engine variable changed in between.
                return this.algorEngine.GetVariable("c2");
            }
            set {
                // The write goes straight to the engine, so any code that later reads the key "c2"
                // through algorEngine sees the new value.
                this.algorEngine.SetVariable("c2", value);
            }
        }

        public dynamic c3 {
            get {
                return this.algorEngine.GetVariable("c3");
            }
            set {
                this.algorEngine.SetVariable("c3", value);
            }
        }

        public dynamic c4 {
            get {
                return this.algorEngine.GetVariable("c4");
            }
            set {
                this.algorEngine.SetVariable("c4", value);
            }
        }

        public dynamic c5 {
            get {
                return this.algorEngine.GetVariable("c5");
            }
            set {
                this.algorEngine.SetVariable("c5", value);
            }
        }

        public dynamic c6 {
            get {
                return this.algorEngine.GetVariable("c6");
            }
            set {
                this.algorEngine.SetVariable("c6", value);
            }
        }

        public dynamic c7 {
            get {
                return this.algorEngine.GetVariable("c7");
            }
            set {
                this.algorEngine.SetVariable("c7", value);
            }
        }

        public dynamic captch {
            get {
                // The key string has to match the property name exactly. If only the property is
                // renamed, it keeps pointing at the engine variable under the old key.
                return this.algorEngine.GetVariable("captch");
            }
            set {
                this.algorEngine.SetVariable("captch", value);
            }
        }

        public dynamic cb {
            get {
                return this.algorEngine.GetVariable("cb");
            }
            set {
                this.algorEngine.SetVariable("cb", value);
            }
        }

        public dynamic CBBPE1 {
            get {
                return this.algorEngine.GetVariable("CBBPE1");
            }
            set {
                this.algorEngine.SetVariable("CBBPE1", value);
            }
        }

        public dynamic CBBPE2 {
            get {
                return this.algorEngine.GetVariable("CBBPE2");
            }
            set {
                this.algorEngine.SetVariable("CBBPE2", value);
            }
        }

        public dynamic CBBPRR01 {
            get {
                return this.algorEngine.GetVariable("CBBPRR01");
            }
            set {
                this.algorEngine.SetVariable("CBBPRR01", value);
            }
        }

        public dynamic CBRODZST {
            get {
                return this.algorEngine.GetVariable("CBRODZST");
            }
            set {
                this.algorEngine.SetVariable("CBRODZST", value);
            }
        }

        public dynamic CBUPRAWUSER {
            get {
                return this.algorEngine.GetVariable("CBUPRAWUSER");
            }
            set {
                this.algorEngine.SetVariable("CBUPRAWUSER", value);
            }
        }

        public dynamic cel {
            get {
                return this.algorEngine.GetVariable("cel");
            }
            set {
                this.algorEngine.SetVariable("cel", value);
            }
        }

        public dynamic cel_z {
            get {
                return this.algorEngine.GetVariable("cel_z");
            }
            set {
                this.algorEngine.SetVariable("cel_z", value);
            }
        }

        public dynamic cen0 {
            get {
                return this.algorEngine.GetVariable("cen0");
            }
            set {
                this.algorEngine.SetVariable("cen0", value);
            }
        }

        /// <summary>
        /// This property and Cena below pass keys that differ only in letter case; whether they
        /// reach one engine variable or two depends on how algorEngine compares names.
        /// </summary>
        public dynamic cena {
            get {
                return this.algorEngine.GetVariable("cena");
            }
            set {
                this.algorEngine.SetVariable("cena", value);
            }
        }

        public dynamic Cena {
            get {
                return this.algorEngine.GetVariable("Cena");
            }
            set {
                // The key is passed exactly as spelled, "Cena" with a capital C, never "cena".
                this.algorEngine.SetVariable("Cena", value);
            }
        }

        #endregion

    }
}
