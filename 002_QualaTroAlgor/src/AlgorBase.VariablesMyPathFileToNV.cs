/*
 * Exposes engine variables as dynamic properties of AlgorBase. Each getter reads, and each setter
 * writes, the variable whose key is the same string as the property name, through algorEngine, so
 * the class itself stores none of these values. Because the properties are dynamic, type
 * mismatches only surface at run time, and algorEngine must be set before any of them is used.
 */
using System.Dynamic;
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key is a literal string, so renaming a property leaves it bound to the old variable
        /// name unless the string is changed too.
        /// </summary>
        public dynamic MyPathFile { get { return algorEngine.GetVariable("MyPathFile"); } set { algorEngine.SetVariable("MyPathFile", value); } }
        public dynamic n { get { return algorEngine.GetVariable("n"); } set { algorEngine.SetVariable("n", value); } }
        /// <summary>
        /// Uses the key "N", which is a different string from the "n" used just above.
        /// </summary>
        public dynamic N { get { return algorEngine.GetVariable("N"); } set { algorEngine.SetVariable("N", value); } }
        public dynamic n_indek1 { get { return algorEngine.GetVariable("n_indek1"); } set { algorEngine.SetVariable("n_indek1", value); } }
        public dynamic n_indek2 { get { return algorEngine.GetVariable("n_indek2"); } set { algorEngine.SetVariable("n_indek2", value); } }
        public dynamic n_kie { get { return algorEngine.GetVariable("n_kie"); } set { algorEngine.SetVariable("n_kie", value); } }
        public dynamic n_konto { get { return algorEngine.GetVariable("n_konto"); } set { algorEngine.SetVariable("n_konto", value); } }
        public dynamic n_p { get { return algorEngine.GetVariable("n_p"); } set { algorEngine.SetVariable("n_p", value); } }
        public dynamic n_rank { get { return algorEngine.GetVariable("n_rank"); } set { algorEngine.SetVariable("n_rank", value); } }
        public dynamic n_rej { get { return algorEngine.GetVariable("n_rej"); } set { algorEngine.SetVariable("n_rej", value); } }
        public dynamic n_s { get { return algorEngine.GetVariable("n_s"); } set { algorEngine.SetVariable("n_s", value); } }
        /// <summary>
        /// The setter of n_s writes only "n_s", so this property changes only when it is assigned
        /// directly.
        /// </summary>
        public dynamic n_s_old { get { return algorEngine.GetVariable("n_s_old"); } set { algorEngine.SetVariable("n_s_old", value); } }
        public dynamic n_sit { get { return algorEngine.GetVariable("n_sit"); } set { algorEngine.SetVariable("n_sit", value); } }
        public dynamic n_sort { get { return algorEngine.GetVariable("n_sort"); } set { algorEngine.SetVariable("n_sort", value); } }
        public dynamic n_strona { get { return algorEngine.GetVariable("n_strona"); } set { algorEngine.SetVariable("n_strona", value); } }
        public dynamic n_synt { get { return algorEngine.GetVariable("n_synt"); } set { algorEngine.SetVariable("n_synt", value); } }
        public dynamic n_uklad { get { return algorEngine.GetVariable("n_uklad"); } set { algorEngine.SetVariable("n_uklad", value); } }
        public dynamic n_v { get { return algorEngine.GetVariable("n_v"); } set { algorEngine.SetVariable("n_v", value); } }
    }
}
