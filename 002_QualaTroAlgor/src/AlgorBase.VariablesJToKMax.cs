/*
 * Exposes a set of named algorithm variables as dynamic properties of AlgorBase, each forwarding
 * to the shared algorEngine object. Every getter calls GetVariable and every setter calls
 * SetVariable, each with a string equal to the property's own name, so this class keeps no copy of
 * the values. The engine holds them, and reads and writes from any part of this partial class go
 * through that one store. algorEngine must be assigned before any of these properties is used;
 * otherwise the call fails with a NullReferenceException.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {

        #region Variables

        /// <summary>
        /// The property type is dynamic, so the compiler does not check the type of anything read
        /// or assigned here. A type mismatch shows up only at run time, when the caller uses the
        /// value.
        /// </summary>
        public dynamic j {
            get {
                // The lookup key is the literal "j". Renaming the property does not change the
                // key, so the C# name and the engine name can drift apart.
                return algorEngine.GetVariable("j");
            }
            set {
                // The assigned value goes to the engine unchanged. A later read of j returns
                // whatever the engine then holds under "j".
                this.algorEngine.SetVariable("j", value);
            }
        }

        public dynamic j2 {
            get {
                return algorEngine.GetVariable("j2");
            }
            set {
                this.algorEngine.SetVariable("j2", value);
            }
        }

        public dynamic jest_plik {
            get {
                return algorEngine.GetVariable("jest_plik");
            }
            set {
                this.algorEngine.SetVariable("jest_plik", value);
            }
        }

        public dynamic jm {
            get {
                return algorEngine.GetVariable("jm");
            }
            set {
                this.algorEngine.SetVariable("jm", value);
            }
        }

        /// <summary>
        /// The join_ properties from here through join_zlece use the same forwarding pattern. Each
        /// one differs only in the key string it passes.
        /// </summary>
        public dynamic join_akwiz {
            get {
                return algorEngine.GetVariable("join_akwiz");
            }
            set {
                this.algorEngine.SetVariable("join_akwiz", value);
            }
        }

        public dynamic join_kontr {
            get {
                return algorEngine.GetVariable("join_kontr");
            }
            set {
                this.algorEngine.SetVariable("join_kontr", value);
            }
        }

        public dynamic join_sd {
            get {
                return algorEngine.GetVariable("join_sd");
            }
            set {
                this.algorEngine.SetVariable("join_sd", value);
            }
        }

        public dynamic join_skompen {
            get {
                return algorEngine.GetVariable("join_skompen");
            }
            set {
                this.algorEngine.SetVariable("join_skompen", value);
            }
        }

        public dynamic join_skonta {
            get {
                return algorEngine.GetVariable("join_skonta");
            }
            set {
                this.algorEngine.SetVariable("join_skonta", value);
            }
        }

        public dynamic join_skontr {
            get {
                return algorEngine.GetVariable("join_skontr");
            }
            set {
                this.algorEngine.SetVariable("join_skontr", value);
            }
        }

        public dynamic join_sodset {
            get {
                return algorEngine.GetVariable("join_sodset");
            }
            set {
                this.algorEngine.SetVariable("join_sodset", value);
            }
        }

        public dynamic join_zapl {
            get {
                return algorEngine.GetVariable("join_zapl");
            }
            set {
                this.algorEngine.SetVariable("join_zapl", value);
            }
        }

        public dynamic join_zlece {
            get {
                return algorEngine.GetVariable("join_zlece");
            }
            set {
                this.algorEngine.SetVariable("join_zlece", value);
            }
        }

        public dynamic jub {
            get {
                return algorEngine.GetVariable("jub");
            }
            set {
                this.algorEngine.SetVariable("jub", value);
            }
        }

        /// <summary>
        /// Here k passes the key "k" and the next property K passes "K". They are two separate C#
        /// members with keys that differ only in case.
        /// </summary>
        public dynamic k {
            get {
                return algorEngine.GetVariable("k");
            }
            set {
                this.algorEngine.SetVariable("k", value);
            }
        }

        /// <summary>
        /// Uses the upper-case key "K". Whether the engine treats "K" and "k" as one variable or
        /// two depends on how GetVariable and SetVariable compare names.
        /// </summary>
        public dynamic K {
            get {
                return algorEngine.GetVariable("K");
            }
            set {
                this.algorEngine.SetVariable("K", value);
            }
        }

        public dynamic k_bil {
            get {
                return algorEngine.GetVariable("k_bil");
            }
            set {
                this.algorEngine.SetVariable("k_bil", value);
            }
        }

        /// <summary>
        /// The last property in the region. It reads and writes the engine variable under the key
        /// "k_max".
        /// </summary>
        public dynamic k_max {
            get {
                return algorEngine.GetVariable("k_max");
            }
            set {
                this.algorEngine.SetVariable("k_max", value);
            }
        }

        #endregion
    }
}
