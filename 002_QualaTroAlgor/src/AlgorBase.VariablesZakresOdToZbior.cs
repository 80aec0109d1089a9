/*
 * Exposes variables held by the algorEngine object as dynamic properties of AlgorBase. Each getter
 * reads, and each setter writes, one engine variable whose key is a string literal equal to the
 * property's name, so this class stores none of the values itself. Because the properties are
 * dynamic, member access and conversions on returned values are resolved at run time, not checked
 * at compile time.
 */
namespace QualaTro.Algor {
    
    
    public abstract partial class AlgorBase {
        
        /// <summary>
        /// The key literal must match the property name exactly; renaming one without the other
        /// makes the property read and write a different engine variable.
        /// </summary>
        public dynamic ZakresOd {
            get {
                // Every read calls the engine again, so two reads in a row can differ if the
                // variable changed in between.
                return algorEngine.GetVariable("ZakresOd");
            }
            set {
                // value is handed to the engine as given, with no null or type check here.
                algorEngine.SetVariable("ZakresOd", value);
            }
        }
        
        public dynamic zakup_dekretacja_init {
            get {
                return algorEngine.GetVariable("zakup_dekretacja_init");
            }
            set {
                algorEngine.SetVariable("zakup_dekretacja_init", value);
            }
        }
        
        public dynamic zalacznik {
            get {
                return algorEngine.GetVariable("zalacznik");
            }
            set {
                algorEngine.SetVariable("zalacznik", value);
            }
        }
        
        /// <summary>
        /// zam and Zam pass different key strings, "zam" and "Zam"; whether they share one value
        /// depends on how the engine compares names.
        /// </summary>
        public dynamic zam {
            get {
                return algorEngine.GetVariable("zam");
            }
            set {
                algorEngine.SetVariable("zam", value);
            }
        }
        
        /// <summary>
        /// The capital letter in this literal is the only thing separating this key from the one
        /// used by zam.
        /// </summary>
        public dynamic Zam {
            get {
                return algorEngine.GetVariable("Zam");
            }
            set {
                algorEngine.SetVariable("Zam", value);
            }
        }
        
        public dynamic zam_rej {
            get {
                return algorEngine.GetVariable("zam_rej");
            }
            set {
                algorEngine.SetVariable("zam_rej", value);
            }
        }
        
        public dynamic Zamowienie {
            get {
                return algorEngine.GetVariable("Zamowienie");
            }
            set {
                algorEngine.SetVariable("Zamowienie", value);
            }
        }
        
        public dynamic zapis {
            get {
                return algorEngine.GetVariable("zapis");
            }
            set {
                algorEngine.SetVariable("zapis", value);
            }
        }
        
        public dynamic zapis_przel {
            get {
                return algorEngine.GetVariable("zapis_przel");
            }
            set {
                algorEngine.SetVariable("zapis_przel", value);
            }
        }
        
        public dynamic zasilki {
            get {
                return algorEngine.GetVariable("zasilki");
            }
            set {
                algorEngine.SetVariable("zasilki", value);
            }
        }
        
        public dynamic zasto {
            get {
                return algorEngine.GetVariable("zasto");
            }
            set {
                algorEngine.SetVariable("zasto", value);
            }
        }
        
        /// <summary>
        /// The all-capital key "ZASZ" is passed to the engine unchanged, just as the property is
        /// spelled.
        /// </summary>
        public dynamic ZASZ {
            get {
                return algorEngine.GetVariable("ZASZ");
            }
            set {
                algorEngine.SetVariable("ZASZ", value);
            }
        }
        
        public dynamic zaszeregowanie {
            get {
                return algorEngine.GetVariable("zaszeregowanie");
            }
            set {
                algorEngine.SetVariable("zaszeregowanie", value);
            }
        }
        
        public dynamic zawiesz {
            get {
                return algorEngine.GetVariable("zawiesz");
            }
            set {
                algorEngine.SetVariable("zawiesz", value);
            }
        }
        
        public dynamic zawieszony {
            get {
                return algorEngine.GetVariable("zawieszony");
            }
            set {
                algorEngine.SetVariable("zawieszony", value);
            }
        }
        
        public dynamic zawijaj {
            get {
                return algorEngine.GetVariable("zawijaj");
            }
            set {
                algorEngine.SetVariable("zawijaj", value);
            }
        }
        
        public dynamic zawod {
            get {
                return algorEngine.GetVariable("zawod");
            }
            set {
                algorEngine.SetVariable("zawod", value);
            }
        }
        
        /// <summary>
        /// Like every other property here, reads and writes go straight to the engine under the
        /// literal key "zbior".
        /// </summary>
        public dynamic zbior {
            get {
                return algorEngine.GetVariable("zbior");
            }
            set {
                algorEngine.SetVariable("zbior", value);
            }
        }
    }
}
