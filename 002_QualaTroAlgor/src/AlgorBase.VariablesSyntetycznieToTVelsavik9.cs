
/*
 * Exposes a fixed set of script variables as dynamic properties on AlgorBase, each getter reading
 * and each setter writing the engine variable whose key is the property's name spelled the same.
 * Nothing is stored in the class itself, so every read goes back to algorEngine and sees whatever
 * was last stored under that key.
 */
namespace QualaTro.Algor
{
   public abstract partial class AlgorBase
    {
        /// <summary>
        /// The property name and its string key must stay identical; renaming one without the other
        /// would make the property reach a different engine variable.
        /// </summary>
        public dynamic syntetycznie
        {
            // The result is typed dynamic, so member access and conversions on it bind at run time
            // and a type mismatch surfaces only then.
            get { return algorEngine.GetVariable("syntetycznie"); }
            set { algorEngine.SetVariable("syntetycznie", value); }
        }

        public dynamic sz
        {
            get { return algorEngine.GetVariable("sz"); }
            set { algorEngine.SetVariable("sz", value); }
        }

        public dynamic SZCZEB
        {
            get { return algorEngine.GetVariable("SZCZEB"); }
            set { algorEngine.SetVariable("SZCZEB", value); }
        }

        public dynamic szczebel
        {
            get { return algorEngine.GetVariable("szczebel"); }
            set { algorEngine.SetVariable("szczebel", value); }
        }

        public dynamic szczegol
        {
            get { return algorEngine.GetVariable("szczegol"); }
            set { algorEngine.SetVariable("szczegol", value); }
        }

        public dynamic szczegolowo
        {
            get { return algorEngine.GetVariable("szczegolowo"); }
            set { algorEngine.SetVariable("szczegolowo", value); }
        }

        public dynamic szczegoly
        {
            get { return algorEngine.GetVariable("szczegoly"); }
            set { algorEngine.SetVariable("szczegoly", value); }
        }

        /// <summary>
        /// szczegoly1 through szczegoly4 use separate keys, so setting one here leaves the others
        /// and szczegoly untouched.
        /// </summary>
        public dynamic szczegoly1
        {
            get { return algorEngine.GetVariable("szczegoly1"); }
            set { algorEngine.SetVariable("szczegoly1", value); }
        }


        public dynamic szczegoly2
        {
            get { return algorEngine.GetVariable("szczegoly2"); }
            set { algorEngine.SetVariable("szczegoly2", value); }
        }

        public dynamic szczegoly3
        {
            get { return algorEngine.GetVariable("szczegoly3"); }
            set { algorEngine.SetVariable("szczegoly3", value); }
        }

        public dynamic szczegoly4
        {
            get { return algorEngine.GetVariable("szczegoly4"); }
            set { algorEngine.SetVariable("szczegoly4", value); }
        }

        public dynamic szer
        {
            get { return algorEngine.GetVariable("szer"); }
            set { algorEngine.SetVariable("szer", value); }
        }

        /// <summary>
        /// t and T pass keys that differ only in letter case; whether they reach one variable or
        /// two depends on how algorEngine compares names.
        /// </summary>
        public dynamic t
        {
            get { return algorEngine.GetVariable("t"); }
            set { algorEngine.SetVariable("t", value); }
        }

        public dynamic T
        {
            get { return algorEngine.GetVariable("T"); }
            set { algorEngine.SetVariable("T", value); }
        }


        /// <summary>
        /// t_ is its own variable, not a prefix of t_doch, t_velsavik or t_velsavik9.
        /// </summary>
        public dynamic t_
        {
            get { return algorEngine.GetVariable("t_"); }
            set { algorEngine.SetVariable("t_", value); }
        }

        public dynamic t_doch
        {
            get { return algorEngine.GetVariable("t_doch"); }
            set { algorEngine.SetVariable("t_doch", value); }
        }

        public dynamic t_velsavik
        {
            get { return algorEngine.GetVariable("t_velsavik"); }
            set { algorEngine.SetVariable("t_velsavik", value); }
        }

        /// <summary>
        /// t_velsavik9 forwards under its own key like every other member; nothing here ties its
        /// value to t_velsavik.
        /// </summary>
        public dynamic t_velsavik9
        {
            get { return algorEngine.GetVariable("t_velsavik9"); }
            set { algorEngine.SetVariable("t_velsavik9", value); }
        } 
    }
}
