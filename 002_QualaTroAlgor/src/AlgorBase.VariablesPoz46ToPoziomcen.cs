/*
 * Exposes a fixed set of algorithm variables as dynamic properties on the abstract base, so
 * derived algorithm code can read and assign them like fields. Each getter asks algorEngine for
 * the variable under its string key, and each setter passes the new value to algorEngine under the
 * same key. Values live in the engine, not in this class, so algorEngine must be available before
 * any of these properties is touched.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key matches the property name exactly. When adding or renaming a variable,
        /// keep the two identical, because lookups use the string, not the property name.
        /// </summary>
        public dynamic poz46 { get { return algorEngine.GetVariable("poz46"); } set { algorEngine.SetVariable("poz46", value); } }
        public dynamic poz47 { get { return algorEngine.GetVariable("poz47"); } set { algorEngine.SetVariable("poz47", value); } }
        public dynamic poz48 { get { return algorEngine.GetVariable("poz48"); } set { algorEngine.SetVariable("poz48", value); } }
        public dynamic poz56 { get { return algorEngine.GetVariable("poz56"); } set { algorEngine.SetVariable("poz56", value); } }
        public dynamic poz57 { get { return algorEngine.GetVariable("poz57"); } set { algorEngine.SetVariable("poz57", value); } }
        public dynamic poz59 { get { return algorEngine.GetVariable("poz59"); } set { algorEngine.SetVariable("poz59", value); } }
        public dynamic poz66 { get { return algorEngine.GetVariable("poz66"); } set { algorEngine.SetVariable("poz66", value); } }
        public dynamic poz68 { get { return algorEngine.GetVariable("poz68"); } set { algorEngine.SetVariable("poz68", value); } }
        public dynamic poz73 { get { return algorEngine.GetVariable("poz73"); } set { algorEngine.SetVariable("poz73", value); } }
        public dynamic poz75 { get { return algorEngine.GetVariable("poz75"); } set { algorEngine.SetVariable("poz75", value); } }
        public dynamic poz77 { get { return algorEngine.GetVariable("poz77"); } set { algorEngine.SetVariable("poz77", value); } }
        public dynamic poz78 { get { return algorEngine.GetVariable("poz78"); } set { algorEngine.SetVariable("poz78", value); } }
        public dynamic poz81 { get { return algorEngine.GetVariable("poz81"); } set { algorEngine.SetVariable("poz81", value); } }
        public dynamic poza_vat { get { return algorEngine.GetVariable("poza_vat"); } set { algorEngine.SetVariable("poza_vat", value); } }
        public dynamic pozabil { get { return algorEngine.GetVariable("pozabil"); } set { algorEngine.SetVariable("pozabil", value); } }
        public dynamic poziom_kalk { get { return algorEngine.GetVariable("poziom_kalk"); } set { algorEngine.SetVariable("poziom_kalk", value); } }
        public dynamic poziom1_pro01 { get { return algorEngine.GetVariable("poziom1_pro01"); } set { algorEngine.SetVariable("poziom1_pro01", value); } }
        /// <summary>
        /// Nothing is cached here: every read calls GetVariable again. Because the result is
        /// dynamic, member use on it is bound only at run time.
        /// </summary>
        public dynamic poziomcen { get { return algorEngine.GetVariable("poziomcen"); } set { algorEngine.SetVariable("poziomcen", value); } }
    }
}
