/*
 * Exposes a set of engine variables as dynamic properties of AlgorBase, so algorithm code can read
 * and assign them like fields. Each getter and setter passes its own name as a string key to
 * algorEngine's GetVariable or SetVariable. The engine holds the values, and these properties keep
 * no state of their own.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The property name and its key string are spelled the same; renaming one without the
        /// other makes the property read and write a different engine variable.
        /// </summary>
        public dynamic z3 { get { return algorEngine.GetVariable("z3"); } set { algorEngine.SetVariable("z3", value); } }
        public dynamic z4 { get { return algorEngine.GetVariable("z4"); } set { algorEngine.SetVariable("z4", value); } }
        public dynamic z5 { get { return algorEngine.GetVariable("z5"); } set { algorEngine.SetVariable("z5", value); } }
        public dynamic z6 { get { return algorEngine.GetVariable("z6"); } set { algorEngine.SetVariable("z6", value); } }
        public dynamic z7 { get { return algorEngine.GetVariable("z7"); } set { algorEngine.SetVariable("z7", value); } }
        public dynamic z78 { get { return algorEngine.GetVariable("z78"); } set { algorEngine.SetVariable("z78", value); } }
        public dynamic z8 { get { return algorEngine.GetVariable("z8"); } set { algorEngine.SetVariable("z8", value); } }
        public dynamic zad { get { return algorEngine.GetVariable("zad"); } set { algorEngine.SetVariable("zad", value); } }
        public dynamic zadanie { get { return algorEngine.GetVariable("zadanie"); } set { algorEngine.SetVariable("zadanie", value); } }
        public dynamic zajecia { get { return algorEngine.GetVariable("zajecia"); } set { algorEngine.SetVariable("zajecia", value); } }
        /// <summary>
        /// ZAJECIA passes a key that differs from zajecia only in letter case; whether the two
        /// reach separate values depends on how algorEngine compares keys.
        /// </summary>
        public dynamic ZAJECIA { get { return algorEngine.GetVariable("ZAJECIA"); } set { algorEngine.SetVariable("ZAJECIA", value); } }
        public dynamic zaklad { get { return algorEngine.GetVariable("zaklad"); } set { algorEngine.SetVariable("zaklad", value); } }
        public dynamic zakres { get { return algorEngine.GetVariable("zakres"); } set { algorEngine.SetVariable("zakres", value); } }
        public dynamic zakres_dat { get { return algorEngine.GetVariable("zakres_dat"); } set { algorEngine.SetVariable("zakres_dat", value); } }
        public dynamic zakres_dat1 { get { return algorEngine.GetVariable("zakres_dat1"); } set { algorEngine.SetVariable("zakres_dat1", value); } }
        public dynamic zakres0 { get { return algorEngine.GetVariable("zakres0"); } set { algorEngine.SetVariable("zakres0", value); } }
        public dynamic zakres1 { get { return algorEngine.GetVariable("zakres1"); } set { algorEngine.SetVariable("zakres1", value); } }
        /// <summary>
        /// Because the type is dynamic, member access on the returned value is bound only at
        /// runtime. A wrong assumption about what the engine stored fails with a binder exception,
        /// not a compile error.
        /// </summary>
        public dynamic ZakresDo { get { return algorEngine.GetVariable("ZakresDo"); } set { algorEngine.SetVariable("ZakresDo", value); } }
    }
}
