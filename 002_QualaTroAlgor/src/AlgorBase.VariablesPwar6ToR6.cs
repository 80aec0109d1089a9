/*
 * Exposes variables held by algorEngine as dynamic properties on this part of AlgorBase. Each
 * getter calls GetVariable, and each setter calls SetVariable, with a fixed string equal to the
 * property's own name. The class keeps no copy, so every read and write goes through the engine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The getter is typed dynamic, so member access and operators on the result are resolved
        /// at run time against whatever object the engine returns.
        /// </summary>
        public dynamic pwar6
        {
            get { return this.algorEngine.GetVariable("pwar6"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { this.algorEngine.SetVariable("pwar6", value); }
        }

        /// <summary>
        /// The name is a plain string literal that the compiler does not check. If it stops
        /// matching the engine's name, the code still compiles but reaches a different entry.
        /// </summary>
        public dynamic px
        {
            get { return this.algorEngine.GetVariable("px"); }
            set { this.algorEngine.SetVariable("px", value); }
        }

        public dynamic pyt
        {
            get { return this.algorEngine.GetVariable("pyt"); }
            set { this.algorEngine.SetVariable("pyt", value); }
        }

        public dynamic pytaj
        {
            get { return this.algorEngine.GetVariable("pytaj"); }
            set { this.algorEngine.SetVariable("pytaj", value); }
        }

        public dynamic pz
        {
            get { return this.algorEngine.GetVariable("pz"); }
            set { this.algorEngine.SetVariable("pz", value); }
        }

        /// <summary>
        /// This property passes "r" and R below passes "R". Whether they reach separate entries
        /// depends on how the engine compares names, so neither string should be changed in case.
        /// </summary>
        public dynamic r
        {
            get { return this.algorEngine.GetVariable("r"); }
            set { this.algorEngine.SetVariable("r", value); }
        }

        public dynamic R
        {
            get { return this.algorEngine.GetVariable("R"); }
            set { this.algorEngine.SetVariable("R", value); }
        }

        public dynamic r_1
        {
            get { return this.algorEngine.GetVariable("r_1"); }
            set { this.algorEngine.SetVariable("r_1", value); }
        }

        public dynamic r_3
        {
            get { return this.algorEngine.GetVariable("r_3"); }
            set { this.algorEngine.SetVariable("r_3", value); }
        }

        /// <summary>
        /// The k and m variants of r_3, r_4 and r_5 follow the same pattern, each with its own
        /// name. No property here reads or derives from another.
        /// </summary>
        public dynamic r_3k
        {
            get { return this.algorEngine.GetVariable("r_3k"); }
            set { this.algorEngine.SetVariable("r_3k", value); }
        }

        public dynamic r_3m
        {
            get { return this.algorEngine.GetVariable("r_3m"); }
            set { this.algorEngine.SetVariable("r_3m", value); }
        }

        public dynamic r_4
        {
            get { return this.algorEngine.GetVariable("r_4"); }
            set { this.algorEngine.SetVariable("r_4", value); }
        }

        public dynamic r_4k
        {
            get { return this.algorEngine.GetVariable("r_4k"); }
            set { this.algorEngine.SetVariable("r_4k", value); }
        }

        public dynamic r_4m
        {
            get { return this.algorEngine.GetVariable("r_4m"); }
            set { this.algorEngine.SetVariable("r_4m", value); }
        }

        public dynamic r_5
        {
            get { return this.algorEngine.GetVariable("r_5"); }
            set { this.algorEngine.SetVariable("r_5", value); }
        }

        public dynamic r_5k
        {
            get { return this.algorEngine.GetVariable("r_5k"); }
            set { this.algorEngine.SetVariable("r_5k", value); }
        }

        public dynamic r_5m
        {
            get { return this.algorEngine.GetVariable("r_5m"); }
            set { this.algorEngine.SetVariable("r_5m", value); }
        }

        /// <summary>
        /// Because nothing is cached, two reads in a row can differ if other code sets the variable
        /// on the engine between them.
        /// </summary>
        public dynamic r_6
        {
            get { return this.algorEngine.GetVariable("r_6"); }
            set { this.algorEngine.SetVariable("r_6", value); }
        }
    }
}
