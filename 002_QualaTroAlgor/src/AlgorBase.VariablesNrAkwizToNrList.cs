/*
 * Maps the nr_ family of engine variables, nr_akwiz through nr_list, onto dynamic properties of
 * AlgorBase. Each get and set is forwarded one to one to algorEngine.GetVariable or SetVariable
 * with a key fixed in the accessor. Derived code and the engine therefore share one store, and
 * algorEngine has to be assigned before any of these properties is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each property reads and writes the engine variable whose name matches the property name
        /// exactly, so renaming a property is safe but changing its string literal points it at a
        /// different engine variable.
        /// </summary>
        public dynamic nr_akwiz { get { return algorEngine.GetVariable("nr_akwiz"); } set { algorEngine.SetVariable("nr_akwiz", value); } }
        public dynamic nr_alg { get { return algorEngine.GetVariable("nr_alg"); } set { algorEngine.SetVariable("nr_alg", value); } }
        /// <summary>
        /// nr_bank_csv, nr_bank_sys and nr_banku are three separate keys, so a value set through
        /// one of them is not seen through either of the others.
        /// </summary>
        public dynamic nr_bank_csv { get { return algorEngine.GetVariable("nr_bank_csv"); } set { algorEngine.SetVariable("nr_bank_csv", value); } }
        public dynamic nr_bank_sys { get { return algorEngine.GetVariable("nr_bank_sys"); } set { algorEngine.SetVariable("nr_bank_sys", value); } }
        public dynamic nr_banku { get { return algorEngine.GetVariable("nr_banku"); } set { algorEngine.SetVariable("nr_banku", value); } }
        /// <summary>
        /// nr_banku_kontr is a key of its own, not a combination of nr_banku and nr_kontr, so
        /// setting it leaves both of those as they were.
        /// </summary>
        public dynamic nr_banku_kontr { get { return algorEngine.GetVariable("nr_banku_kontr"); } set { algorEngine.SetVariable("nr_banku_kontr", value); } }
        public dynamic nr_dowodu { get { return algorEngine.GetVariable("nr_dowodu"); } set { algorEngine.SetVariable("nr_dowodu", value); } }
        public dynamic nr_ewid { get { return algorEngine.GetVariable("nr_ewid"); } set { algorEngine.SetVariable("nr_ewid", value); } }
        public dynamic nr_f { get { return algorEngine.GetVariable("nr_f"); } set { algorEngine.SetVariable("nr_f", value); } }
        public dynamic nr_fak { get { return algorEngine.GetVariable("nr_fak"); } set { algorEngine.SetVariable("nr_fak", value); } }
        /// <summary>
        /// nr_fak1 and nr_fak2 are distinct engine variables from nr_fak and nr_fakt; each property
        /// stores its own value.
        /// </summary>
        public dynamic nr_fak1 { get { return algorEngine.GetVariable("nr_fak1"); } set { algorEngine.SetVariable("nr_fak1", value); } }
        public dynamic nr_fak2 { get { return algorEngine.GetVariable("nr_fak2"); } set { algorEngine.SetVariable("nr_fak2", value); } }
        public dynamic nr_fakt { get { return algorEngine.GetVariable("nr_fakt"); } set { algorEngine.SetVariable("nr_fakt", value); } }
        public dynamic nr_ident { get { return algorEngine.GetVariable("nr_ident"); } set { algorEngine.SetVariable("nr_ident", value); } }
        /// <summary>
        /// The getter returns dynamic, so an expression like nr_kol + 1 is resolved at run time
        /// from whatever type the engine returns, and its result type is not known at compile time.
        /// </summary>
        public dynamic nr_kol { get { return algorEngine.GetVariable("nr_kol"); } set { algorEngine.SetVariable("nr_kol", value); } }
        public dynamic nr_kon_pr_zl { get { return algorEngine.GetVariable("nr_kon_pr_zl"); } set { algorEngine.SetVariable("nr_kon_pr_zl", value); } }
        public dynamic nr_kontr { get { return algorEngine.GetVariable("nr_kontr"); } set { algorEngine.SetVariable("nr_kontr", value); } }
        public dynamic nr_list { get { return algorEngine.GetVariable("nr_list"); } set { algorEngine.SetVariable("nr_list", value); } }
    }
}
