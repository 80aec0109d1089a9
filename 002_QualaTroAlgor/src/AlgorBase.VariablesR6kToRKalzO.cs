/*
 * Exposes a set of named algorithm variables as dynamic properties of AlgorBase, each forwarding
 * reads and writes to algorEngine under a string key equal to the property's name. These accessors
 * cache nothing, so a value assigned through a property is held only by the engine and is fetched
 * again on every read. Every accessor dereferences algorEngine, so it must be assigned before any
 * of these properties is used, or a NullReferenceException follows.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The getter and setter each hold their own "r_6k" literal. Renaming the property leaves
        /// the key unchanged, and the two literals must stay identical or writes and reads go to
        /// different variables.
        /// </summary>
        public dynamic r_6k
        {
            get
            {
                // Each read makes a fresh engine call, so two reads can differ if the variable was
                // set in between. The result is dynamic, so members used on it are resolved at run
                // time and a wrong member fails only then.
                return this.algorEngine.GetVariable("r_6k");
            }
            set
            {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type.
                this.algorEngine.SetVariable("r_6k", value);
            }
        }

        /// <summary>
        /// Same forwarding pattern as r_6k, keyed "r_6m".
        /// </summary>
        public dynamic r_6m
        {
            get
            {
                return this.algorEngine.GetVariable("r_6m");
            }
            set
            {
                this.algorEngine.SetVariable("r_6m", value);
            }
        }

        public dynamic r_7
        {
            get
            {
                return this.algorEngine.GetVariable("r_7");
            }
            set
            {
                this.algorEngine.SetVariable("r_7", value);
            }
        }

        public dynamic r_7k
        {
            get
            {
                return this.algorEngine.GetVariable("r_7k");
            }
            set
            {
                this.algorEngine.SetVariable("r_7k", value);
            }
        }

        public dynamic r_7m
        {
            get
            {
                return this.algorEngine.GetVariable("r_7m");
            }
            set
            {
                this.algorEngine.SetVariable("r_7m", value);
            }
        }

        public dynamic r_dekr
        {
            get
            {
                return this.algorEngine.GetVariable("r_dekr");
            }
            set
            {
                this.algorEngine.SetVariable("r_dekr", value);
            }
        }

        public dynamic r_fz
        {
            get
            {
                return this.algorEngine.GetVariable("r_fz");
            }
            set
            {
                this.algorEngine.SetVariable("r_fz", value);
            }
        }

        /// <summary>
        /// Short keys such as "r_i" and "r_k" are separate entries from longer keys like "r_kal"
        /// that share their prefix.
        /// </summary>
        public dynamic r_i
        {
            get
            {
                return this.algorEngine.GetVariable("r_i");
            }
            set
            {
                this.algorEngine.SetVariable("r_i", value);
            }
        }

        public dynamic r_k
        {
            get
            {
                return this.algorEngine.GetVariable("r_k");
            }
            set
            {
                this.algorEngine.SetVariable("r_k", value);
            }
        }

        public dynamic r_kal
        {
            get
            {
                return this.algorEngine.GetVariable("r_kal");
            }
            set
            {
                this.algorEngine.SetVariable("r_kal", value);
            }
        }

        /// <summary>
        /// r_kalf, r_kalf1, r_kalf2 and r_kalfO each use their own key, so assigning one leaves the
        /// values stored under the others unchanged.
        /// </summary>
        public dynamic r_kalf
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalf");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalf", value);
            }
        }

        public dynamic r_kalf1
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalf1");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalf1", value);
            }
        }

        public dynamic r_kalf2
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalf2");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalf2", value);
            }
        }

        public dynamic r_kalfO
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalfO");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalfO", value);
            }
        }

        /// <summary>
        /// The r_kalz group mirrors the r_kalf group above, with keys "r_kalz", "r_kalz1",
        /// "r_kalz2" and "r_kalzO".
        /// </summary>
        public dynamic r_kalz
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalz");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalz", value);
            }
        }

        public dynamic r_kalz1
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalz1");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalz1", value);
            }
        }

        public dynamic r_kalz2
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalz2");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalz2", value);
            }
        }

        /// <summary>
        /// The key ends in the letter O, matching the property name exactly, and is distinct from
        /// "r_kalz".
        /// </summary>
        public dynamic r_kalzO
        {
            get
            {
                return this.algorEngine.GetVariable("r_kalzO");
            }
            set
            {
                this.algorEngine.SetVariable("r_kalzO", value);
            }
        }
    }
}
