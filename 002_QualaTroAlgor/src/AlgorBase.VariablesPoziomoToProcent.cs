/*
 * Exposes a set of engine variables, poziomo through procent, as dynamic properties of AlgorBase
 * so algorithm code can read and assign them like fields. Each getter asks algorEngine.GetVariable
 * for the variable named after the property, and each setter passes the value to
 * algorEngine.SetVariable under that same name. The engine therefore holds all the state, and this
 * class caches nothing.
 */
using System.Dynamic;
using System.Linq.Expressions;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Every read goes back to the engine, so two reads can differ if the engine's value
        /// changed in between. The string passed must match the engine's variable name exactly.
        /// </summary>
        public dynamic poziomo { get { return algorEngine.GetVariable("poziomo"); } set { algorEngine.SetVariable("poziomo", value); } }
        public dynamic pozycje { get { return algorEngine.GetVariable("pozycje"); } set { algorEngine.SetVariable("pozycje", value); } }
        public dynamic pp_mc { get { return algorEngine.GetVariable("pp_mc"); } set { algorEngine.SetVariable("pp_mc", value); } }
        public dynamic pp_rok { get { return algorEngine.GetVariable("pp_rok"); } set { algorEngine.SetVariable("pp_rok", value); } }
        public dynamic pr { get { return algorEngine.GetVariable("pr"); } set { algorEngine.SetVariable("pr", value); } }
        /// <summary>
        /// This property and pr above pass different strings, "PR" and "pr", so they are separate
        /// properties with separate engine keys.
        /// </summary>
        public dynamic PR { get { return algorEngine.GetVariable("PR"); } set { algorEngine.SetVariable("PR", value); } }
        public dynamic prac { get { return algorEngine.GetVariable("prac"); } set { algorEngine.SetVariable("prac", value); } }
        public dynamic pracimie { get { return algorEngine.GetVariable("pracimie"); } set { algorEngine.SetVariable("pracimie", value); } }
        public dynamic pracnazw { get { return algorEngine.GetVariable("pracnazw"); } set { algorEngine.SetVariable("pracnazw", value); } }
        public dynamic pracownicy { get { return algorEngine.GetVariable("pracownicy"); } set { algorEngine.SetVariable("pracownicy", value); } }
        public dynamic Pracownik { get { return algorEngine.GetVariable("Pracownik"); } set { algorEngine.SetVariable("Pracownik", value); } }
        public dynamic pref { get { return algorEngine.GetVariable("pref"); } set { algorEngine.SetVariable("pref", value); } }
        public dynamic prdz2 { get { return algorEngine.GetVariable("prdz2"); } set { algorEngine.SetVariable("prdz2", value); } }
        public dynamic premia { get { return algorEngine.GetVariable("premia"); } set { algorEngine.SetVariable("premia", value); } }
        public dynamic prm { get { return algorEngine.GetVariable("prm"); } set { algorEngine.SetVariable("prm", value); } }
        public dynamic pro { get { return algorEngine.GetVariable("pro"); } set { algorEngine.SetVariable("pro", value); } }
        public dynamic proc { get { return algorEngine.GetVariable("proc"); } set { algorEngine.SetVariable("proc", value); } }
        /// <summary>
        /// As with the others, the setter hands over the dynamic value unconverted, so its type is
        /// whatever the caller assigns.
        /// </summary>
        public dynamic procent { get { return algorEngine.GetVariable("procent"); } set { algorEngine.SetVariable("procent", value); } }
    }
}
