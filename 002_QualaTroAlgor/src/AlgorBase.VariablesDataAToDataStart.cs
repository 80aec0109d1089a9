
/*
 * Exposes a set of script variables held by algorEngine as dynamic C# properties on AlgorBase.
 * Each getter reads, and each setter writes, the engine variable whose name string matches the
 * property name exactly. The object itself stores nothing, so values are shared through the engine
 * with whatever else reads or writes those variable names.
 */
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {

        /// <summary>
        /// The quoted name is the actual lookup key, so renaming the property alone leaves it
        /// pointing at the old variable.
        /// </summary>
        public dynamic data_a { get { return algorEngine.GetVariable("data_a"); } set { algorEngine.SetVariable("data_a", value); } }
        public dynamic data_do { get { return algorEngine.GetVariable("data_do"); } set { algorEngine.SetVariable("data_do", value); } }
        public dynamic data_dokumentu { get { return algorEngine.GetVariable("data_dokumentu"); } set { algorEngine.SetVariable("data_dokumentu", value); } }
        public dynamic data_dzien { get { return algorEngine.GetVariable("data_dzien"); } set { algorEngine.SetVariable("data_dzien", value); } }
        /// <summary>
        /// data_dzien, data_dzien1 and data_dzien2 use three separate keys, so setting one never
        /// changes the others.
        /// </summary>
        public dynamic data_dzien1 { get { return algorEngine.GetVariable("data_dzien1"); } set { algorEngine.SetVariable("data_dzien1", value); } }
        public dynamic data_dzien2 { get { return algorEngine.GetVariable("data_dzien2"); } set { algorEngine.SetVariable("data_dzien2", value); } }
        public dynamic data_kurs { get { return algorEngine.GetVariable("data_kurs"); } set { algorEngine.SetVariable("data_kurs", value); } }
        public dynamic data_n { get { return algorEngine.GetVariable("data_n"); } set { algorEngine.SetVariable("data_n", value); } }
        public dynamic data_noty { get { return algorEngine.GetVariable("data_noty"); } set { algorEngine.SetVariable("data_noty", value); } }
        public dynamic data_ob { get { return algorEngine.GetVariable("data_ob"); } set { algorEngine.SetVariable("data_ob", value); } }
        public dynamic data_od { get { return algorEngine.GetVariable("data_od"); } set { algorEngine.SetVariable("data_od", value); } }
        public dynamic data_old { get { return algorEngine.GetVariable("data_old"); } set { algorEngine.SetVariable("data_old", value); } }
        public dynamic data_opis { get { return algorEngine.GetVariable("data_opis"); } set { algorEngine.SetVariable("data_opis", value); } }
        public dynamic data_p { get { return algorEngine.GetVariable("data_p"); } set { algorEngine.SetVariable("data_p", value); } }
        public dynamic data_prz { get { return algorEngine.GetVariable("data_prz"); } set { algorEngine.SetVariable("data_prz", value); } }
        public dynamic data_publikacji { get { return algorEngine.GetVariable("data_publikacji"); } set { algorEngine.SetVariable("data_publikacji", value); } }
        public dynamic data_rap { get { return algorEngine.GetVariable("data_rap"); } set { algorEngine.SetVariable("data_rap", value); } }
        /// <summary>
        /// Typed as dynamic, so a wrong value type shows up only at run time.
        /// </summary>
        public dynamic data_start { get { return algorEngine.GetVariable("data_start"); } set { algorEngine.SetVariable("data_start", value); } }

    }
}
