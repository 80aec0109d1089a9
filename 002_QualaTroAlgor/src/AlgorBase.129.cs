namespace QualaTro.Algor
{
    /// <summary>
    /// Each property forwards to the engine under a string key equal to its own name. A rename must
    /// change both the property and the literal, or scripts will read and write a different engine
    /// variable.
    /// </summary>
    public abstract class AlgorBase
    {
        /// <summary>
        /// Every property reads and writes through this engine. No value is cached here, so it must
        /// be set before any property is used.
        /// </summary>
        private IAlgorEngine algorEngine;

        /// <summary>
        /// New variables follow the same pattern: a get that forwards to GetVariable and a set that
        /// forwards to SetVariable with the value cast to dynamic, both under the same key.
        /// </summary>
        public object sodset2
        {
            // Each read asks the engine again, so two reads can differ if the engine changed the
            // variable in between.
            get { return algorEngine.GetVariable("sodset2"); }
            // Casting to dynamic defers overload choice to run time, so the SetVariable overload
            // matching the value's actual type (for example an int or a string) is picked rather
            // than an object overload. Removing the cast would bind every call to the object
            // overload at compile time.
            set { algorEngine.SetVariable("sodset2", (dynamic)value); }
        }

        //sodsetO
        public object sodsetO
        {
            get { return algorEngine.GetVariable("sodsetO"); }
            set { algorEngine.SetVariable("sodsetO", (dynamic)value); }
        }

        //sodsetw
        public object sodsetw
        {
            get { return algorEngine.GetVariable("sodsetw"); }
            set { algorEngine.SetVariable("sodsetw", (dynamic)value); }
        }

        //sodsetw1
        public object sodsetw1
        {
            get { return algorEngine.GetVariable("sodsetw1"); }
            set { algorEngine.SetVariable("sodsetw1", (dynamic)value); }
        }
        //sodsetw2
        public object sodsetw2
        {
            get { return algorEngine.GetVariable("sodsetw2"); }
            set { algorEngine.SetVariable("sodsetw2", (dynamic)value); }
        }
        //sodsetwO
        public object sodsetwO
        {
            get { return algorEngine.GetVariable("sodsetwO"); }
            set { algorEngine.SetVariable("sodsetwO", (dynamic)value); }
        }
        //sord
        public object sord
        {
            get { return algorEngine.GetVariable("sord"); }
            set { algorEngine.SetVariable("sord", (dynamic)value); }
        }
        //sort
        public object sort
        {
            get { return algorEngine.GetVariable("sort"); }
            set { algorEngine.SetVariable("sort", (dynamic)value); }
        }
        //sort_com
        public object sort_com
        {
            get { return algorEngine.GetVariable("sort_com"); }
            set { algorEngine.SetVariable("sort_com", (dynamic)value); }
        }
        //sort_kontr
        public object sort_kontr
        {
            get { return algorEngine.GetVariable("sort_kontr"); }
            set { algorEngine.SetVariable("sort_kontr", (dynamic)value); }
        }
        //sort_us
        public object sort_us
        {
            get { return algorEngine.GetVariable("sort_us"); }
            set { algorEngine.SetVariable("sort_us", (dynamic)value); }
        }
        //sort_zle
        public object sort_zle
        {
            get { return algorEngine.GetVariable("sort_zle"); }
            set { algorEngine.SetVariable("sort_zle", (dynamic)value); }
        }
        //sortf
        public object sortf
        {
            get { return algorEngine.GetVariable("sortf"); }
            set { algorEngine.SetVariable("sortf", (dynamic)value); }
        }
        //sortf2
        public object sortf2
        {
            get { return algorEngine.GetVariable("sortf2"); }
            set { algorEngine.SetVariable("sortf2", (dynamic)value); }
        }
        //sortg
        public object sortg
        {
            get { return algorEngine.GetVariable("sortg"); }
            set { algorEngine.SetVariable("sortg", (dynamic)value); }
        }
        //sortg2
        public object sortg2
        {
            get { return algorEngine.GetVariable("sortg2"); }
            set { algorEngine.SetVariable("sortg2", (dynamic)value); }
        }
        //sortowanie
        public object sortowanie
        {
            get { return algorEngine.GetVariable("sortowanie"); }
            set { algorEngine.SetVariable("sortowanie", (dynamic)value); }
        }
        //sortuj
        public object sortuj
        {
            get { return algorEngine.GetVariable("sortuj"); }
            set { algorEngine.SetVariable("sortuj", (dynamic)value); }
        }
    }
}
