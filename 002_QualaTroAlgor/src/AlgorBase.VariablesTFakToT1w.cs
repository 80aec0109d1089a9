/*
 * Exposes named engine variables as properties of AlgorBase, so algorithm code can use them like
 * members. No property stores anything itself: its getter asks algorEngine for the variable under
 * a fixed string name, and its setter passes the new value back under that same name.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase {
        /// <summary>
        /// Typed dynamic, so member or operator use on the returned value is checked only at run
        /// time; the string literal is the key for both get and set and must match the property's
        /// name exactly.
        /// </summary>
        public dynamic t_fak { get => algorEngine.GetVariable("t_fak"); set => algorEngine.SetVariable("t_fak", value); }
        public dynamic t_id { get => algorEngine.GetVariable("t_id"); set => algorEngine.SetVariable("t_id", value); }
        public dynamic t_kos { get => algorEngine.GetVariable("t_kos"); set => algorEngine.SetVariable("t_kos", value); }
        public dynamic T_KSDOW { get => algorEngine.GetVariable("T_KSDOW"); set => algorEngine.SetVariable("T_KSDOW", value); }
        public dynamic t_opis { get => algorEngine.GetVariable("t_opis"); set => algorEngine.SetVariable("t_opis", value); }
        public dynamic t_prz { get => algorEngine.GetVariable("t_prz"); set => algorEngine.SetVariable("t_prz", value); }
        public dynamic t_strat { get => algorEngine.GetVariable("t_strat"); set => algorEngine.SetVariable("t_strat", value); }
        public dynamic t_tech { get => algorEngine.GetVariable("t_tech"); set => algorEngine.SetVariable("t_tech", value); }
        public dynamic t0 { get => algorEngine.GetVariable("t0"); set => algorEngine.SetVariable("t0", value); }
        /// <summary>
        /// T0 and t0 differ only in case and pass different name strings, as do t1 and T1.
        /// </summary>
        public dynamic T0 { get => algorEngine.GetVariable("T0"); set => algorEngine.SetVariable("T0", value); }
        public dynamic t01 { get => algorEngine.GetVariable("t01"); set => algorEngine.SetVariable("t01", value); }
        public dynamic t1 { get => algorEngine.GetVariable("t1"); set => algorEngine.SetVariable("t1", value); }
        public dynamic T1 { get => algorEngine.GetVariable("T1"); set => algorEngine.SetVariable("T1", value); }
        public dynamic t10 { get => algorEngine.GetVariable("t10"); set => algorEngine.SetVariable("t10", value); }
        public dynamic t11 { get => algorEngine.GetVariable("t11"); set => algorEngine.SetVariable("t11", value); }
        public dynamic T12 { get => algorEngine.GetVariable("T12"); set => algorEngine.SetVariable("T12", value); }
        public dynamic t1k { get => algorEngine.GetVariable("t1k"); set => algorEngine.SetVariable("t1k", value); }
        /// <summary>
        /// Nothing is cached here, so each read calls the engine again.
        /// </summary>
        public dynamic t1w { get => algorEngine.GetVariable("t1w"); set => algorEngine.SetVariable("t1w", value); }

    }
}
