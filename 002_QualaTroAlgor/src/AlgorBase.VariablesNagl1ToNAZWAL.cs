/*
 * Exposes engine variables as properties of AlgorBase. Each getter reads through
 * algorEngine.GetVariable and each setter writes through algorEngine.SetVariable, with the
 * property's own name as the key. Nothing is cached in the class, so each read asks the engine and
 * sees the latest write, and algorEngine must be set before any property is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming the property without
        /// changing the string keeps it bound to the old variable.
        /// </summary>
        public dynamic nagl1 { get => algorEngine.GetVariable("nagl1"); set => algorEngine.SetVariable("nagl1", value); }
        public dynamic nagl2 { get => algorEngine.GetVariable("nagl2"); set => algorEngine.SetVariable("nagl2", value); }
        public dynamic nagl3 { get => algorEngine.GetVariable("nagl3"); set => algorEngine.SetVariable("nagl3", value); }
        public dynamic naglowek1 { get => algorEngine.GetVariable("naglowek1"); set => algorEngine.SetVariable("naglowek1", value); }
        public dynamic naglowek2 { get => algorEngine.GetVariable("naglowek2"); set => algorEngine.SetVariable("naglowek2", value); }
        public dynamic name { get => algorEngine.GetVariable("name"); set => algorEngine.SetVariable("name", value); }
        public dynamic nameT { get => algorEngine.GetVariable("nameT"); set => algorEngine.SetVariable("nameT", value); }
        public dynamic nap_selekt { get => algorEngine.GetVariable("nap_selekt"); set => algorEngine.SetVariable("nap_selekt", value); }
        public dynamic nar_roczne { get => algorEngine.GetVariable("nar_roczne"); set => algorEngine.SetVariable("nar_roczne", value); }
        public dynamic nawiskoimie { get => algorEngine.GetVariable("nawiskoimie"); set => algorEngine.SetVariable("nawiskoimie", value); }
        public dynamic naz { get => algorEngine.GetVariable("naz"); set => algorEngine.SetVariable("naz", value); }
        /// <summary>
        /// NAZ and naz pass keys that differ only in case. Whether they reach one variable or two
        /// depends on how the engine compares names.
        /// </summary>
        public dynamic NAZ { get => algorEngine.GetVariable("NAZ"); set => algorEngine.SetVariable("NAZ", value); }
        public dynamic naz_kal { get => algorEngine.GetVariable("naz_kal"); set => algorEngine.SetVariable("naz_kal", value); }
        public dynamic naz_kon { get => algorEngine.GetVariable("naz_kon"); set => algorEngine.SetVariable("naz_kon", value); }
        public dynamic naz_list { get => algorEngine.GetVariable("naz_list"); set => algorEngine.SetVariable("naz_list", value); }
        public dynamic naz_p { get => algorEngine.GetVariable("naz_p"); set => algorEngine.SetVariable("naz_p", value); }
        public dynamic naz_sd { get => algorEngine.GetVariable("naz_sd"); set => algorEngine.SetVariable("naz_sd", value); }
        /// <summary>
        /// Values are dynamic, so a type mismatch in a caller shows up as a runtime error rather
        /// than at compile time.
        /// </summary>
        public dynamic NAZ_WAL { get => algorEngine.GetVariable("NAZ_WAL"); set => algorEngine.SetVariable("NAZ_WAL", value); }

    }
}
