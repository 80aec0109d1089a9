using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each property is a thin pass-through to the engine's variable store, keyed by a string
        /// that must match the property name exactly. Renaming a property without changing its key
        /// makes the two refer to different variables.
        /// </summary>
        public object num_pa_n
        {
            // Every read goes to the engine and nothing is cached here, so a value set through the
            // engine elsewhere shows up on the next read.
            get { return algorEngine.GetVariable("num_pa_n"); }
            // The value is typed as object and stored as is, with no conversion or check in this
            // class.
            set { algorEngine.SetVariable("num_pa_n", value); }
        }
        public object num_wz
        {
            get { return algorEngine.GetVariable("num_wz"); }
            set { algorEngine.SetVariable("num_wz", value); }
        }
        public object num_wz_n
        {
            get { return algorEngine.GetVariable("num_wz_n"); }
            set { algorEngine.SetVariable("num_wz_n", value); }
        }
        public object numer
        {
            get { return algorEngine.GetVariable("numer"); }
            set { algorEngine.SetVariable("numer", value); }
        }
        /// <summary>
        /// This property and numer use keys that differ only in case, and the code treats them as
        /// two separate variables. Merging them or changing the case of either key would change
        /// which value a script reads.
        /// </summary>
        public object NUMER
        {
            get { return algorEngine.GetVariable("NUMER"); }
            set { algorEngine.SetVariable("NUMER", value); }
        }
        public object numer_tabeli
        {
            get { return algorEngine.GetVariable("numer_tabeli"); }
            set { algorEngine.SetVariable("numer_tabeli", value); }
        }
        public object numerp
        {
            get { return algorEngine.GetVariable("numerp"); }
            set { algorEngine.SetVariable("numerp", value); }
        }
        public object numLength
        {
            get { return algorEngine.GetVariable("numLength"); }
            set { algorEngine.SetVariable("numLength", value); }
        }
        public object nvb
        {
            get { return algorEngine.GetVariable("nvb"); }
            set { algorEngine.SetVariable("nvb", value); }
        }
        public object NW
        {
            get { return algorEngine.GetVariable("NW"); }
            set { algorEngine.SetVariable("NW", value); }
        }
        public object nwod
        {
            get { return algorEngine.GetVariable("nwod"); }
            set { algorEngine.SetVariable("nwod", value); }
        }
        public object nx
        {
            get { return algorEngine.GetVariable("nx"); }
            set { algorEngine.SetVariable("nx", value); }
        }
        public object nz
        {
            get { return algorEngine.GetVariable("nz"); }
            set { algorEngine.SetVariable("nz", value); }
        }
        public object nz12
        {
            get { return algorEngine.GetVariable("nz12"); }
            set { algorEngine.SetVariable("nz12", value); }
        }
        public object nz13_24
        {
            get { return algorEngine.GetVariable("nz13_24"); }
            set { algorEngine.SetVariable("nz13_24", value); }
        }
        public object nz21
        {
            get { return algorEngine.GetVariable("nz21"); }
            set { algorEngine.SetVariable("nz21", value); }
        }
        public object nz24_13
        {
            get { return algorEngine.GetVariable("nz24_13"); }
            set { algorEngine.SetVariable("nz24_13", value); }
        }
        public object nz34
        {
            get { return algorEngine.GetVariable("nz34"); }
            set { algorEngine.SetVariable("nz34", value); }
        }
    }
}
