/*
 * Exposes a set of engine variables as dynamic properties on AlgorBase. Each getter and setter
 * passes a string key, equal to the property name, to algorEngine.GetVariable or SetVariable. The
 * class keeps no copy of these values, so every read and write goes through algorEngine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string is written separately from the property name, so renaming the property
        /// without changing the string would still read and write the old engine variable. Because
        /// the type is dynamic, members used on the returned value are checked only at run time.
        /// </summary>
        public dynamic d_color
        {
            get { return algorEngine.GetVariable("d_color"); }
            set { algorEngine.SetVariable("d_color", value); }
        }

        public dynamic d_dat
        {
            get { return algorEngine.GetVariable("d_dat"); }
            set { algorEngine.SetVariable("d_dat", value); }
        }

        /// <summary>
        /// d_dat, d_dat1 and d_dat2 use three separate keys, so setting one of them leaves the
        /// other two unchanged.
        /// </summary>
        public dynamic d_dat1
        {
            get { return algorEngine.GetVariable("d_dat1"); }
            set { algorEngine.SetVariable("d_dat1", value); }
        }

        public dynamic d_dat2
        {
            get { return algorEngine.GetVariable("d_dat2"); }
            set { algorEngine.SetVariable("d_dat2", value); }
        }

        public dynamic d_data
        {
            get { return algorEngine.GetVariable("d_data"); }
            set { algorEngine.SetVariable("d_data", value); }
        }

        public dynamic d_dowodu
        {
            get { return algorEngine.GetVariable("d_dowodu"); }
            set { algorEngine.SetVariable("d_dowodu", value); }
        }

        public dynamic d_dowodu1
        {
            get { return algorEngine.GetVariable("d_dowodu1"); }
            set { algorEngine.SetVariable("d_dowodu1", value); }
        }

        public dynamic d_dowodu2
        {
            get { return algorEngine.GetVariable("d_dowodu2"); }
            set { algorEngine.SetVariable("d_dowodu2", value); }
        }

        public dynamic d_fak
        {
            get { return algorEngine.GetVariable("d_fak"); }
            set { algorEngine.SetVariable("d_fak", value); }
        }

        public dynamic d_fak1
        {
            get { return algorEngine.GetVariable("d_fak1"); }
            set { algorEngine.SetVariable("d_fak1", value); }
        }

        public dynamic d_fak2
        {
            get { return algorEngine.GetVariable("d_fak2"); }
            set { algorEngine.SetVariable("d_fak2", value); }
        }

        /// <summary>
        /// The key keeps the capital O exactly as in the property name and is a different key from
        /// d_fak.
        /// </summary>
        public dynamic d_fakO
        {
            get { return algorEngine.GetVariable("d_fakO"); }
            set { algorEngine.SetVariable("d_fakO", value); }
        }

        public dynamic d_firmy
        {
            get { return algorEngine.GetVariable("d_firmy"); }
            set { algorEngine.SetVariable("d_firmy", value); }
        }

        public dynamic d_koniec
        {
            get { return algorEngine.GetVariable("d_koniec"); }
            set { algorEngine.SetVariable("d_koniec", value); }
        }

        public dynamic d_ks
        {
            get { return algorEngine.GetVariable("d_ks"); }
            set { algorEngine.SetVariable("d_ks", value); }
        }

        public dynamic d_ksi
        {
            get { return algorEngine.GetVariable("d_ksi"); }
            set { algorEngine.SetVariable("d_ksi", value); }
        }

        public dynamic d_kursu
        {
            get { return algorEngine.GetVariable("d_kursu"); }
            set { algorEngine.SetVariable("d_kursu", value); }
        }

        /// <summary>
        /// Setting this passes the value to algorEngine under "d_naliczenia", and the getter
        /// returns whatever algorEngine gives back for that same key.
        /// </summary>
        public dynamic d_naliczenia
        {
            get { return algorEngine.GetVariable("d_naliczenia"); }
            set { algorEngine.SetVariable("d_naliczenia", value); }
        }
    }
}
