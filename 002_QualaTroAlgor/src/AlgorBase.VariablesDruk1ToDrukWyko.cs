/*
 * Exposes named variables kept by algorEngine as dynamic properties of AlgorBase. Each getter
 * reads, and each setter writes, the engine variable whose key string is spelled exactly like the
 * property, so the class itself holds no copy and every read reflects the engine's current value.
 * Renaming a property leaves its key unchanged unless the literal is edited too.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// Reads and writes go straight through to the engine on every access, so two reads can
        /// differ if the engine changes the variable in between.
        /// </summary>
        public dynamic druk1
        { 
            // The result is dynamic, so any member access or operator applied to it by callers is
            // resolved at run time against whatever type the engine currently holds.
            get { return algorEngine.GetVariable("druk1"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type, which needs
            // Microsoft.CSharp.
            set { algorEngine.SetVariable("druk1", value); }
        }

        public dynamic druk2
        { 
            get { return algorEngine.GetVariable("druk2"); }
            set { algorEngine.SetVariable("druk2", value); }
        }

        public dynamic druk3
        { 
            get { return algorEngine.GetVariable("druk3"); }
            set { algorEngine.SetVariable("druk3", value); }
        }

        public dynamic druk4
        { 
            get { return algorEngine.GetVariable("druk4"); }
            set { algorEngine.SetVariable("druk4", value); }
        }

        public dynamic druk5
        { 
            get { return algorEngine.GetVariable("druk5"); }
            set { algorEngine.SetVariable("druk5", value); }
        }

        public dynamic druk6
        { 
            get { return algorEngine.GetVariable("druk6"); }
            set { algorEngine.SetVariable("druk6", value); }
        }

        /// <summary>
        /// The key keeps the property's mixed casing verbatim, as drukMeld, drukPlan and drukWyko
        /// do below.
        /// </summary>
        public dynamic drukarkaName
        { 
            get { return algorEngine.GetVariable("drukarkaName"); }
            set { algorEngine.SetVariable("drukarkaName", value); }
        }

        public dynamic drukbrak
        { 
            get { return algorEngine.GetVariable("drukbrak"); }
            set { algorEngine.SetVariable("drukbrak", value); }
        }

        public dynamic drukkol
        { 
            get { return algorEngine.GetVariable("drukkol"); }
            set { algorEngine.SetVariable("drukkol", value); }
        }

        public dynamic drukli
        { 
            get { return algorEngine.GetVariable("drukli"); }
            set { algorEngine.SetVariable("drukli", value); }
        }

        public dynamic drukMeld
        { 
            get { return algorEngine.GetVariable("drukMeld"); }
            set { algorEngine.SetVariable("drukMeld", value); }
        }

        public dynamic druknag
        { 
            get { return algorEngine.GetVariable("druknag"); }
            set { algorEngine.SetVariable("druknag", value); }
        }

        public dynamic drukosz
        { 
            get { return algorEngine.GetVariable("drukosz"); }
            set { algorEngine.SetVariable("drukosz", value); }
        }

        public dynamic drukPlan
        { 
            get { return algorEngine.GetVariable("drukPlan"); }
            set { algorEngine.SetVariable("drukPlan", value); }
        }

        public dynamic drukuj
        { 
            get { return algorEngine.GetVariable("drukuj"); }
            set { algorEngine.SetVariable("drukuj", value); }
        }

        /// <summary>
        /// This key is separate from "drukuj", so writing one never touches the other.
        /// </summary>
        public dynamic drukuj_490
        { 
            get { return algorEngine.GetVariable("drukuj_490"); }
            set { algorEngine.SetVariable("drukuj_490", value); }
        }

        public dynamic drukwmc
        { 
            get { return algorEngine.GetVariable("drukwmc"); }
            set { algorEngine.SetVariable("drukwmc", value); }
        }

        /// <summary>
        /// Like every property here, this adds no checks of its own, so any value, null included,
        /// goes to the engine unchanged.
        /// </summary>
        public dynamic drukWyko
        { 
            get { return algorEngine.GetVariable("drukWyko"); }
            set { algorEngine.SetVariable("drukWyko", value); }
        }
    }
}
