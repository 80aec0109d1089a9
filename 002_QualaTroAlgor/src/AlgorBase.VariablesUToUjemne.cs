/*
 * Exposes a set of named engine variables as properties of AlgorBase, each getter and setter
 * passing its own name as a string key to algorEngine's GetVariable and SetVariable. The class
 * holds none of these values itself. Every read and write goes straight to the engine's store, so
 * algorithm code can treat the names as plain members. Values are typed dynamic, so member access
 * and conversions on them are bound at run time.
 */
using System.Linq.Expressions;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each key string matches its property name; renaming one without the other makes the
        /// property read and write a different engine variable.
        /// </summary>
        public dynamic u { get { return algorEngine.GetVariable("u"); } set { algorEngine.SetVariable("u", value); } }

        /// <summary>
        /// Passes "U" rather than "u", so whether the two properties share one value depends on how
        /// the engine compares keys.
        /// </summary>
        public dynamic U { get { return algorEngine.GetVariable("U"); } set { algorEngine.SetVariable("U", value); } }

        public dynamic u_finan { get { return algorEngine.GetVariable("u_finan"); } set { algorEngine.SetVariable("u_finan", value); } }

        public dynamic u_kosz3 { get { return algorEngine.GetVariable("u_kosz3"); } set { algorEngine.SetVariable("u_kosz3", value); } }

        public dynamic u_kosz5 { get { return algorEngine.GetVariable("u_kosz5"); } set { algorEngine.SetVariable("u_kosz5", value); } }

        public dynamic u_koszt { get { return algorEngine.GetVariable("u_koszt"); } set { algorEngine.SetVariable("u_koszt", value); } }

        public dynamic u_m_kw_w { get { return algorEngine.GetVariable("u_m_kw_w"); } set { algorEngine.SetVariable("u_m_kw_w", value); } }

        public dynamic u_n_kw_p { get { return algorEngine.GetVariable("u_n_kw_p"); } set { algorEngine.SetVariable("u_n_kw_p", value); } }

        public dynamic u_n_kw_s { get { return algorEngine.GetVariable("u_n_kw_s"); } set { algorEngine.SetVariable("u_n_kw_s", value); } }

        public dynamic u_n_kw_w { get { return algorEngine.GetVariable("u_n_kw_w"); } set { algorEngine.SetVariable("u_n_kw_w", value); } }

        public dynamic u_nwod { get { return algorEngine.GetVariable("u_nwod"); } set { algorEngine.SetVariable("u_nwod", value); } }

        public dynamic u_oddz { get { return algorEngine.GetVariable("u_oddz"); } set { algorEngine.SetVariable("u_oddz", value); } }

        public dynamic u_parag { get { return algorEngine.GetVariable("u_parag"); } set { algorEngine.SetVariable("u_parag", value); } }

        public dynamic u_proj { get { return algorEngine.GetVariable("u_proj"); } set { algorEngine.SetVariable("u_proj", value); } }

        public dynamic u_temat { get { return algorEngine.GetVariable("u_temat"); } set { algorEngine.SetVariable("u_temat", value); } }

        public dynamic u_zadanie { get { return algorEngine.GetVariable("u_zadanie"); } set { algorEngine.SetVariable("u_zadanie", value); } }

        public dynamic u_zlew { get { return algorEngine.GetVariable("u_zlew"); } set { algorEngine.SetVariable("u_zlew", value); } }

        /// <summary>
        /// Setting stores whatever value is given, with no check here; a later read returns what
        /// the engine then holds under "ujemne".
        /// </summary>
        public dynamic ujemne { get { return algorEngine.GetVariable("ujemne"); } set { algorEngine.SetVariable("ujemne", value); } }
    }
}
