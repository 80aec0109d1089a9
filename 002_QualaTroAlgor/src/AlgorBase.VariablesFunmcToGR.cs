/*
 * Exposes variables held by the algorithm engine as dynamic properties on AlgorBase, so other code
 * in the class can read and write them like fields. Each getter asks algorEngine for the variable
 * under a string key matching the property's name, and each setter passes the value back under
 * that same key. Nothing is cached here, so every access goes through algorEngine at that moment.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        public dynamic funmc
        {
            // The getter returns dynamic, so member access or arithmetic on the result is resolved
            // at run time against whatever the engine stored, and a wrong assumption about its
            // type fails only when that line runs.
            get { return algorEngine.GetVariable("funmc"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { algorEngine.SetVariable("funmc", value); }
        }
        /// <summary>
        /// The keys "g" and "G" differ only in letter case, and each property keeps to its own
        /// exact string.
        /// </summary>
        public dynamic g
        {
            get { return algorEngine.GetVariable("g"); }
            set { algorEngine.SetVariable("g", value); }
        }
        public dynamic G
        {
            get { return algorEngine.GetVariable("G"); }
            set { algorEngine.SetVariable("G", value); }
        }
        /// <summary>
        /// Key strings are written out by hand rather than taken from the property name, so
        /// renaming a property leaves it bound to its old key.
        /// </summary>
        public dynamic g_m
        {
            get { return algorEngine.GetVariable("g_m"); }
            set { algorEngine.SetVariable("g_m", value); }
        }
        public dynamic g1
        {
            get { return algorEngine.GetVariable("g1"); }
            set { algorEngine.SetVariable("g1", value); }
        }
        public dynamic g2
        {
            get { return algorEngine.GetVariable("g2"); }
            set { algorEngine.SetVariable("g2", value); }
        }
        public dynamic GA
        {
            get { return algorEngine.GetVariable("GA"); }
            set { algorEngine.SetVariable("GA", value); }
        }
        public dynamic gl
        {
            get { return algorEngine.GetVariable("gl"); }
            set { algorEngine.SetVariable("gl", value); }
        }
        public dynamic glowka
        {
            get { return algorEngine.GetVariable("glowka"); }
            set { algorEngine.SetVariable("glowka", value); }
        }
        public dynamic gmina
        {
            get { return algorEngine.GetVariable("gmina"); }
            set { algorEngine.SetVariable("gmina", value); }
        }
        public dynamic go
        {
            get { return algorEngine.GetVariable("go"); }
            set { algorEngine.SetVariable("go", value); }
        }
        public dynamic godz
        {
            get { return algorEngine.GetVariable("godz"); }
            set { algorEngine.SetVariable("godz", value); }
        }
        /// <summary>
        /// As with g and G, the keys "godz" and "GODZ" differ only in case.
        /// </summary>
        public dynamic GODZ
        {
            get { return algorEngine.GetVariable("GODZ"); }
            set { algorEngine.SetVariable("GODZ", value); }
        }
        public dynamic godz_p
        {
            get { return algorEngine.GetVariable("godz_p"); }
            set { algorEngine.SetVariable("godz_p", value); }
        }
        public dynamic godziny
        {
            get { return algorEngine.GetVariable("godziny"); }
            set { algorEngine.SetVariable("godziny", value); }
        }
        public dynamic gr
        {
            get { return algorEngine.GetVariable("gr"); }
            set { algorEngine.SetVariable("gr", value); }
        }
        /// <summary>
        /// The keys "gr", "Gr" and "GR" likewise differ only in case.
        /// </summary>
        public dynamic Gr
        {
            get { return algorEngine.GetVariable("Gr"); }
            set { algorEngine.SetVariable("Gr", value); }
        }
        public dynamic GR
        {
            get { return algorEngine.GetVariable("GR"); }
            set { algorEngine.SetVariable("GR", value); }
        }
    }
}
