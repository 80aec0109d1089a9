namespace QualaTro.Algor
{
    /// <summary>  
    /// Klasa bazowa dla algorytmów, zawiera zmienne jawnie używane w użytkowych)  
    /// </summary>  
    public abstract partial class AlgorBase
    {
        /// <summary>  
        /// Zmienna i_kop  
        /// </summary>  
        public dynamic i_kop { get { return algorEngine.GetVariable("i_kop"); } set { algorEngine.SetVariable("i_kop", value); } }

        /// <summary>  
        /// Zmienna i_lin  
        /// </summary>  
        public dynamic i_lin { get { return algorEngine.GetVariable("i_lin"); } set { algorEngine.SetVariable("i_lin", value); } }

        /// <summary>  
        /// Zmienna i_max  
        /// </summary>  
        public dynamic i_max { get { return algorEngine.GetVariable("i_max"); } set { algorEngine.SetVariable("i_max", value); } }

        /// <summary>  
        /// Zmienna i_rodzrap  
        /// </summary>  
        public dynamic i_rodzrap { get { return algorEngine.GetVariable("i_rodzrap"); } set { algorEngine.SetVariable("i_rodzrap", value); } }

        /// <summary>  
        /// Zmienna i_sort1  
        /// </summary>  
        public dynamic i_sort1 { get { return algorEngine.GetVariable("i_sort1"); } set { algorEngine.SetVariable("i_sort1", value); } }

        /// <summary>  
        /// Zmienna i_sort2  
        /// </summary>  
        public dynamic i_sort2 { get { return algorEngine.GetVariable("i_sort2"); } set { algorEngine.SetVariable("i_sort2", value); } }

        /// <summary>  
        /// Zmienna i_sort3  
        /// </summary>  
        public dynamic i_sort3 { get { return algorEngine.GetVariable("i_sort3"); } set { algorEngine.SetVariable("i_sort3", value); } }

        /// <summary>  
        /// Zmienna i_sort4  
        /// </summary>  
        public dynamic i_sort4 { get { return algorEngine.GetVariable("i_sort4"); } set { algorEngine.SetVariable("i_sort4", value); } }

        /// <summary>  
        /// Zmienna i_sort5  
        /// </summary>  
        public dynamic i_sort5 { get { return algorEngine.GetVariable("i_sort5"); } set { algorEngine.SetVariable("i_sort5", value); } }

        /// <summary>  
        /// Zmienna i_za  
        /// </summary>  
        public dynamic i_za { get { return algorEngine.GetVariable("i_za"); } set { algorEngine.SetVariable("i_za", value); } }

        /// <summary>  
        /// Zmienna i0  
        /// </summary>  
        public dynamic i0 { get { return algorEngine.GetVariable("i0"); } set { algorEngine.SetVariable("i0", value); } }

        /// <summary>  
        /// Zmienna i1  
        /// </summary>  
        public dynamic i1 { get { return algorEngine.GetVariable("i1"); } set { algorEngine.SetVariable("i1", value); } }

        /// <summary>  
        /// Zmienna i1_nr_boczny  
        /// </summary>  
        public dynamic i1_nr_boczny { get { return algorEngine.GetVariable("i1_nr_boczny"); } set { algorEngine.SetVariable("i1_nr_boczny", value); } }

        /// <summary>  
        /// Zmienna i2  
        /// </summary>  
        public dynamic i2 { get { return algorEngine.GetVariable("i2"); } set { algorEngine.SetVariable("i2", value); } }

        /// <summary>  
        /// Zmienna i2_nr_boczny  
        /// </summary>  
        public dynamic i2_nr_boczny { get { return algorEngine.GetVariable("i2_nr_boczny"); } set { algorEngine.SetVariable("i2_nr_boczny", value); } }

        /// <summary>  
        /// Zmienna i3  
        /// </summary>  
        public dynamic i3 { get { return algorEngine.GetVariable("i3"); } set { algorEngine.SetVariable("i3", value); } }

        /// <summary>  
        /// Zmienna iCount  
        /// </summary>  
        public dynamic iCount { get { return algorEngine.GetVariable("iCount"); } set { algorEngine.SetVariable("iCount", value); } }

        /// <summary>  
        /// Zmienna id  
        /// </summary>  
        public dynamic id { get { return algorEngine.GetVariable("id"); } set { algorEngine.SetVariable("id", value); } }
    }
}
