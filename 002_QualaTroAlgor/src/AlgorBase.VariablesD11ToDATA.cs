/*
 * Exposes engine variables as C# properties so AlgorBase and its subclasses can read and write
 * them like ordinary members. Each getter calls algorEngine.GetVariable and each setter calls
 * SetVariable, keyed by a string equal to the property's name. Nothing is cached here, so every
 * access goes to the engine. Values are dynamic, so operations on them are resolved at run time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming one without the other
        /// makes the property bind to a different engine variable.
        /// </summary>
        public dynamic d11 { get { return algorEngine.GetVariable("d11"); }set { algorEngine.SetVariable("d11", value); } }
        public dynamic d1Firma { get { return algorEngine.GetVariable("d1Firma"); }set { algorEngine.SetVariable("d1Firma", value); } }
        public dynamic d2 { get { return algorEngine.GetVariable("d2"); }set { algorEngine.SetVariable("d2", value); } }
        public dynamic d22 { get { return algorEngine.GetVariable("d22"); }set { algorEngine.SetVariable("d22", value); } }
        public dynamic d3 { get { return algorEngine.GetVariable("d3"); }set { algorEngine.SetVariable("d3", value); } }
        public dynamic d4 { get { return algorEngine.GetVariable("d4"); }set { algorEngine.SetVariable("d4", value); } }
        public dynamic d5 { get { return algorEngine.GetVariable("d5"); }set { algorEngine.SetVariable("d5", value); } }
        public dynamic d6 { get { return algorEngine.GetVariable("d6"); }set { algorEngine.SetVariable("d6", value); } }
        public dynamic d7 { get { return algorEngine.GetVariable("d7"); }set { algorEngine.SetVariable("d7", value); } }
        public dynamic DAdres { get { return algorEngine.GetVariable("DAdres"); }set { algorEngine.SetVariable("DAdres", value); } }
        /// <summary>
        /// dane, Dane and DANE pass keys that differ only in case, so whether they share one
        /// variable depends on how the engine compares names.
        /// </summary>
        public dynamic dane { get { return algorEngine.GetVariable("dane"); }set { algorEngine.SetVariable("dane", value); } }
        public dynamic Dane { get { return algorEngine.GetVariable("Dane"); }set { algorEngine.SetVariable("Dane", value); } }
        public dynamic DANE { get { return algorEngine.GetVariable("DANE"); }set { algorEngine.SetVariable("DANE", value); } }
        public dynamic dane_d { get { return algorEngine.GetVariable("dane_d"); }set { algorEngine.SetVariable("dane_d", value); } }
        public dynamic dane_do_insertu { get { return algorEngine.GetVariable("dane_do_insertu"); }set { algorEngine.SetVariable("dane_do_insertu", value); } }
        public dynamic dat { get { return algorEngine.GetVariable("dat"); }set { algorEngine.SetVariable("dat", value); } }
        /// <summary>
        /// data and DATA have the same case-only difference as the three dane keys.
        /// </summary>
        public dynamic data { get { return algorEngine.GetVariable("data"); }set { algorEngine.SetVariable("data", value); } }
        public dynamic DATA { get { return algorEngine.GetVariable("DATA"); }set { algorEngine.SetVariable("DATA", value); } }
    }
}
