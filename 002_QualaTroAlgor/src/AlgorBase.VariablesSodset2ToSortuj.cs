/*
 * Exposes a set of named algorithm variables as dynamic properties on AlgorBase, each backed by
 * the algorEngine member rather than by a field. Every getter calls GetVariable and every setter
 * calls SetVariable with a string key identical to the property's own name. No value is cached in
 * this class, so each read goes back through the engine. Because the results are dynamic, any
 * member access on them is bound at run time, and mistakes show up only when the code runs.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// New variables follow the same pattern: a get that forwards to GetVariable and a set that
        /// forwards the dynamic value to SetVariable, both under the same key.
        /// </summary>
        public dynamic sodset2
        {
            get { return algorEngine.GetVariable("sodset2"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { algorEngine.SetVariable("sodset2", value); }
        }

        //sodsetO
        public dynamic sodsetO
        {
            // The key is a separate string literal, so renaming the property does not change the
            // key; the two must be edited together to keep other code that uses "sodsetO" pointed
            // at the same variable.
            get { return algorEngine.GetVariable("sodsetO"); }
            set { algorEngine.SetVariable("sodsetO", value); }
        }

        //sodsetw
        public dynamic sodsetw
        {
            get { return algorEngine.GetVariable("sodsetw"); }
            set { algorEngine.SetVariable("sodsetw", value); }
        }

        //sodsetw1
        public dynamic sodsetw1
        {
            get { return algorEngine.GetVariable("sodsetw1"); }
            set { algorEngine.SetVariable("sodsetw1", value); }
        }
        //sodsetw2
        public dynamic sodsetw2
        {
            // sodsetw2, sodsetw1 and sodsetw each pass their own distinct key, so writing one
            // never touches the others.
            get { return algorEngine.GetVariable("sodsetw2"); }
            set { algorEngine.SetVariable("sodsetw2", value); }
        }
        //sodsetwO
        public dynamic sodsetwO
        {
            get { return algorEngine.GetVariable("sodsetwO"); }
            set { algorEngine.SetVariable("sodsetwO", value); }
        }
        //sord
        public dynamic sord
        {
            // sord and sort differ by a single letter, and each passes its own key; a typo in
            // either literal would quietly read and write the other variable.
            get { return algorEngine.GetVariable("sord"); }
            set { algorEngine.SetVariable("sord", value); }
        }
        //sort
        public dynamic sort
        {
            get { return algorEngine.GetVariable("sort"); }
            set { algorEngine.SetVariable("sort", value); }
        }
        //sort_com
        public dynamic sort_com
        {
            // The underscore stays part of the key, so "sort_com" is a different key from any
            // spelling without it.
            get { return algorEngine.GetVariable("sort_com"); }
            set { algorEngine.SetVariable("sort_com", value); }
        }
        //sort_kontr
        public dynamic sort_kontr
        {
            get { return algorEngine.GetVariable("sort_kontr"); }
            set { algorEngine.SetVariable("sort_kontr", value); }
        }
        //sort_us
        public dynamic sort_us
        {
            get { return algorEngine.GetVariable("sort_us"); }
            set { algorEngine.SetVariable("sort_us", value); }
        }
        //sort_zle
        public dynamic sort_zle
        {
            get { return algorEngine.GetVariable("sort_zle"); }
            set { algorEngine.SetVariable("sort_zle", value); }
        }
        //sortf
        public dynamic sortf
        {
            get { return algorEngine.GetVariable("sortf"); }
            set { algorEngine.SetVariable("sortf", value); }
        }
        //sortf2
        public dynamic sortf2
        {
            // sortf2 is stored apart from sortf, just as sortg2 is stored apart from sortg further
            // down.
            get { return algorEngine.GetVariable("sortf2"); }
            set { algorEngine.SetVariable("sortf2", value); }
        }
        //sortg
        public dynamic sortg
        {
            get { return algorEngine.GetVariable("sortg"); }
            set { algorEngine.SetVariable("sortg", value); }
        }
        //sortg2
        public dynamic sortg2
        {
            get { return algorEngine.GetVariable("sortg2"); }
            set { algorEngine.SetVariable("sortg2", value); }
        }
        //sortowanie
        public dynamic sortowanie
        {
            get { return algorEngine.GetVariable("sortowanie"); }
            set { algorEngine.SetVariable("sortowanie", value); }
        }
        //sortuj
        public dynamic sortuj
        {
            // The last property follows the same pattern, with its key "sortuj" matching its name.
            get { return algorEngine.GetVariable("sortuj"); }
            set { algorEngine.SetVariable("sortuj", value); }
        }
    }
}
