/*
 * Exposes named variables held by the algorithm engine as properties of the base class. Each
 * getter reads, and each setter writes, the engine variable whose key is the same string as the
 * property name, through the shared algorEngine field. No value is kept on the class itself, so
 * every access goes to the engine and sees whatever was last set there.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The property is typed dynamic, so member access and operators on the returned value are
        /// bound at run time, and type mismatches show up only when the value is used. The getter
        /// and setter must pass the same key string, or writes and reads would reach different
        /// variables.
        /// </summary>
        public dynamic od2 { get { return algorEngine.GetVariable("od2"); } set { algorEngine.SetVariable("od2", value); } }
        public dynamic od3 { get { return algorEngine.GetVariable("od3"); } set { algorEngine.SetVariable("od3", value); } }
        public dynamic od4 { get { return algorEngine.GetVariable("od4"); } set { algorEngine.SetVariable("od4", value); } }
        public dynamic odbior { get { return algorEngine.GetVariable("odbior"); } set { algorEngine.SetVariable("odbior", value); } }
        public dynamic odbiorca { get { return algorEngine.GetVariable("odbiorca"); } set { algorEngine.SetVariable("odbiorca", value); } }
        /// <summary>
        /// This key differs from the one in odbiorca only by case, so the two properties pass
        /// different key strings to the engine.
        /// </summary>
        public dynamic Odbiorca { get { return algorEngine.GetVariable("Odbiorca"); } set { algorEngine.SetVariable("Odbiorca", value); } }
        public dynamic odd { get { return algorEngine.GetVariable("odd"); } set { algorEngine.SetVariable("odd", value); } }
        public dynamic oddo { get { return algorEngine.GetVariable("oddo"); } set { algorEngine.SetVariable("oddo", value); } }
        public dynamic oddor { get { return algorEngine.GetVariable("oddor"); } set { algorEngine.SetVariable("oddor", value); } }
        public dynamic oddz { get { return algorEngine.GetVariable("oddz"); } set { algorEngine.SetVariable("oddz", value); } }
        public dynamic odp { get { return algorEngine.GetVariable("odp"); } set { algorEngine.SetVariable("odp", value); } }
        public dynamic ods { get { return algorEngine.GetVariable("ods"); } set { algorEngine.SetVariable("ods", value); } }
        public dynamic ods_ust_ebc { get { return algorEngine.GetVariable("ods_ust_ebc"); } set { algorEngine.SetVariable("ods_ust_ebc", value); } }
        public dynamic odset { get { return algorEngine.GetVariable("odset"); } set { algorEngine.SetVariable("odset", value); } }
        public dynamic odset_w { get { return algorEngine.GetVariable("odset_w"); } set { algorEngine.SetVariable("odset_w", value); } }
        public dynamic odset_zw { get { return algorEngine.GetVariable("odset_zw"); } set { algorEngine.SetVariable("odset_zw", value); } }
        public dynamic odsetw { get { return algorEngine.GetVariable("odsetw"); } set { algorEngine.SetVariable("odsetw", value); } }
        public dynamic OF { get { return algorEngine.GetVariable("OF"); } set { algorEngine.SetVariable("OF", value); } }
    }
}
