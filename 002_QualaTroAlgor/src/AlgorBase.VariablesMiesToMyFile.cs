/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, one property per
 * variable. No property stores a value in the class itself. Each getter asks
 * algorEngine.GetVariable for a string key, and each setter passes that key and the assigned value
 * to algorEngine.SetVariable. The state therefore lives in the engine, and algorEngine must be set
 * before any property is read or written.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key literal matches the property name exactly, and the getter and setter must keep
        /// identical literals, since the property name itself is never used at runtime. Because the
        /// type is dynamic, member access and conversions on the returned value are resolved only
        /// at runtime, so a type mismatch surfaces where the value is used, not here.
        /// </summary>
        public dynamic mies 
        {
            get { return algorEngine.GetVariable("mies"); }
            set { algorEngine.SetVariable("mies",value); }
        }
        public dynamic mies_obl 
        {
            get { return algorEngine.GetVariable("mies_obl"); }
            set { algorEngine.SetVariable("mies_obl",value); }
        }
        public dynamic min 
        {
            get { return algorEngine.GetVariable("min"); }
            set { algorEngine.SetVariable("min",value); }
        }
        public dynamic mk 
        {
            get { return algorEngine.GetVariable("mk"); }
            set { algorEngine.SetVariable("mk",value); }
        }
        public dynamic mm 
        {
            get { return algorEngine.GetVariable("mm"); }
            set { algorEngine.SetVariable("mm",value); }
        }
        public dynamic mnoznik 
        {
            get { return algorEngine.GetVariable("mnoznik"); }
            set { algorEngine.SetVariable("mnoznik",value); }
        }
        /// <summary>
        /// This key stays uppercase, matching the property, unlike the lowercase keys around it.
        /// </summary>
        public dynamic MOD 
        {
            get { return algorEngine.GetVariable("MOD"); }
            set { algorEngine.SetVariable("MOD",value); }
        }
        public dynamic moj 
        {
            get { return algorEngine.GetVariable("moj"); }
            set { algorEngine.SetVariable("moj",value); }
        }

        public dynamic mpanel 
        {
            get { return algorEngine.GetVariable("mpanel"); }
            set { algorEngine.SetVariable("mpanel",value); }
        }
        public dynamic mpn 
        {
            get { return algorEngine.GetVariable("mpn"); }
            set { algorEngine.SetVariable("mpn",value); }
        }
        public dynamic mrf 
        {
            get { return algorEngine.GetVariable("mrf"); }
            set { algorEngine.SetVariable("mrf",value); }
        }
        /// <summary>
        /// mrftemp and mrf reach the engine under separate keys, as do mrztemp and mrz below.
        /// </summary>
        public dynamic mrftemp 
        {
            get { return algorEngine.GetVariable("mrftemp"); }
            set { algorEngine.SetVariable("mrftemp",value); }
        }
        public dynamic mrz 
        {
            get { return algorEngine.GetVariable("mrz"); }
            set { algorEngine.SetVariable("mrz",value); }
        }
        public dynamic mrztemp 
        {
            get { return algorEngine.GetVariable("mrztemp"); }
            set { algorEngine.SetVariable("mrztemp",value); }
        }
        public dynamic my_modul 
        {
            get { return algorEngine.GetVariable("my_modul"); }
            set { algorEngine.SetVariable("my_modul",value); }
        }
        public dynamic my_rok 
        {
            get { return algorEngine.GetVariable("my_rok"); }
            set { algorEngine.SetVariable("my_rok",value); }
        }
        public dynamic my_sub 
        {
            get { return algorEngine.GetVariable("my_sub"); }
            set { algorEngine.SetVariable("my_sub",value); }
        }

        /// <summary>
        /// The key keeps the mixed-case spelling of the property name.
        /// </summary>
        public dynamic myFile 
        {
            get { return algorEngine.GetVariable("myFile"); }
            set { algorEngine.SetVariable("myFile",value); }
        }



    }

}
