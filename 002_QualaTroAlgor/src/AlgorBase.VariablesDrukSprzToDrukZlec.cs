/*
 * Exposes named variables held by algorEngine as dynamic properties of AlgorBase, so algorithm
 * code in this partial class and its subclasses can read and assign them like ordinary members.
 * Each getter passes its own name to GetVariable, and each setter passes the same name with the
 * assigned value to SetVariable. No value is stored in this class, so each read returns whatever
 * the engine holds at that moment.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key must match the property name exactly. Because both the key and the
        /// dynamic type are checked only at runtime, a mistyped key compiles fine and addresses a
        /// different engine variable.
        /// </summary>
        public dynamic druk_sprz { get { return algorEngine.GetVariable("druk_sprz"); } set { algorEngine.SetVariable("druk_sprz", value); } }
        public dynamic druk_stan { get { return algorEngine.GetVariable("druk_stan"); } set { algorEngine.SetVariable("druk_stan", value); } }
        public dynamic druk_sum { get { return algorEngine.GetVariable("druk_sum"); } set { algorEngine.SetVariable("druk_sum", value); } }
        public dynamic druk_sumy { get { return algorEngine.GetVariable("druk_sumy"); } set { algorEngine.SetVariable("druk_sumy", value); } }
        public dynamic druk_sumy_konto { get { return algorEngine.GetVariable("druk_sumy_konto"); } set { algorEngine.SetVariable("druk_sumy_konto", value); } }
        public dynamic druk_syn { get { return algorEngine.GetVariable("druk_syn"); } set { algorEngine.SetVariable("druk_syn", value); } }
        public dynamic druk_tekst1 { get { return algorEngine.GetVariable("druk_tekst1"); } set { algorEngine.SetVariable("druk_tekst1", value); } }
        public dynamic druk_unia { get { return algorEngine.GetVariable("druk_unia"); } set { algorEngine.SetVariable("druk_unia", value); } }
        public dynamic druk_uwagi { get { return algorEngine.GetVariable("druk_uwagi"); } set { algorEngine.SetVariable("druk_uwagi", value); } }
        public dynamic druk_uz { get { return algorEngine.GetVariable("druk_uz"); } set { algorEngine.SetVariable("druk_uz", value); } }
        public dynamic druk_wal { get { return algorEngine.GetVariable("druk_wal"); } set { algorEngine.SetVariable("druk_wal", value); } }
        public dynamic druk_wyk { get { return algorEngine.GetVariable("druk_wyk"); } set { algorEngine.SetVariable("druk_wyk", value); } }
        public dynamic druk_zak { get { return algorEngine.GetVariable("druk_zak"); } set { algorEngine.SetVariable("druk_zak", value); } }
        public dynamic druk_zakres { get { return algorEngine.GetVariable("druk_zakres"); } set { algorEngine.SetVariable("druk_zakres", value); } }
        public dynamic druk_zer { get { return algorEngine.GetVariable("druk_zer"); } set { algorEngine.SetVariable("druk_zer", value); } }
        public dynamic druk_zl { get { return algorEngine.GetVariable("druk_zl"); } set { algorEngine.SetVariable("druk_zl", value); } }
        public dynamic druk_zle { get { return algorEngine.GetVariable("druk_zle"); } set { algorEngine.SetVariable("druk_zle", value); } }
        /// <summary>
        /// Writing druk_zlec and then reading it back makes two separate engine calls, so the read
        /// returns whatever the engine holds at that point.
        /// </summary>
        public dynamic druk_zlec { get { return algorEngine.GetVariable("druk_zlec"); } set { algorEngine.SetVariable("druk_zlec", value); } }
    }
}
