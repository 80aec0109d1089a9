/*
 * Exposes a group of variables held by algorEngine as properties of AlgorBase, each a
 * pass-through. A getter calls GetVariable with a string key and the setter calls SetVariable with
 * the same key, so this class stores and caches no value and every access reaches the engine. Each
 * key string matches its property name exactly.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string literal, not the property name, is the engine key: renaming the property
        /// alone leaves the key unchanged, and editing only the literal makes it address a
        /// different variable.
        /// </summary>
        public dynamic combo
        {
            // Returns dynamic, so members used on the result are bound at run time and misuse
            // fails then rather than at compile time.
            get { return algorEngine.GetVariable("combo"); }
            // Passes value straight through with no check, so any type, null included, reaches the
            // engine as given.
            set { algorEngine.SetVariable("combo", value); }
        }

        public dynamic combo_rok
        {
            get { return algorEngine.GetVariable("combo_rok"); }
            set { algorEngine.SetVariable("combo_rok", value); }
        }

        public dynamic commaSpace
        {
            get { return algorEngine.GetVariable("commaSpace"); }
            set { algorEngine.SetVariable("commaSpace", value); }
        }

        public dynamic cord
        {
            get { return algorEngine.GetVariable("cord"); }
            set { algorEngine.SetVariable("cord", value); }
        }

        public dynamic COU
        {
            get { return algorEngine.GetVariable("COU"); }
            set { algorEngine.SetVariable("COU", value); }
        }

        public dynamic cp
        {
            get { return algorEngine.GetVariable("cp"); }
            set { algorEngine.SetVariable("cp", value); }
        }

        public dynamic cprrmmT
        {
            get { return algorEngine.GetVariable("cprrmmT"); }
            set { algorEngine.SetVariable("cprrmmT", value); }
        }

        public dynamic cw
        {
            get { return algorEngine.GetVariable("cw"); }
            set { algorEngine.SetVariable("cw", value); }
        }

        public dynamic cykliczna
        {
            get { return algorEngine.GetVariable("cykliczna"); }
            set { algorEngine.SetVariable("cykliczna", value); }
        }

        public dynamic czas
        {
            get { return algorEngine.GetVariable("czas"); }
            set { algorEngine.SetVariable("czas", value); }
        }

        public dynamic czas_d
        {
            get { return algorEngine.GetVariable("czas_d"); }
            set { algorEngine.SetVariable("czas_d", value); }
        }

        public dynamic czas_m
        {
            get { return algorEngine.GetVariable("czas_m"); }
            set { algorEngine.SetVariable("czas_m", value); }
        }

        public dynamic czas_p
        {
            get { return algorEngine.GetVariable("czas_p"); }
            set { algorEngine.SetVariable("czas_p", value); }
        }

        public dynamic czaspracy
        {
            get { return algorEngine.GetVariable("czaspracy"); }
            set { algorEngine.SetVariable("czaspracy", value); }
        }

        public dynamic czynniki
        {
            get { return algorEngine.GetVariable("czynniki"); }
            set { algorEngine.SetVariable("czynniki", value); }
        }

        public dynamic czyt_sciez
        {
            get { return algorEngine.GetVariable("czyt_sciez"); }
            set { algorEngine.SetVariable("czyt_sciez", value); }
        }

        public dynamic d
        {
            get { return algorEngine.GetVariable("d"); }
            set { algorEngine.SetVariable("d", value); }
        }

        /// <summary>
        /// Differs from d only by case; C# treats them as two properties, and each passes its own
        /// exact key, "D" here.
        /// </summary>
        public dynamic D
        {
            get { return algorEngine.GetVariable("D"); }
            set { algorEngine.SetVariable("D", value); }
        }
    }
}
