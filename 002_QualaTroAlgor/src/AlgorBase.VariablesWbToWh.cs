/*
 * Exposes a run of algorithm variables, from wb to wh, as dynamic properties on AlgorBase whose
 * values live in algorEngine rather than in fields of this class. Each getter passes the
 * property's own name as the key to algorEngine.GetVariable, and each setter passes that key with
 * the new value to SetVariable. Nothing is cached here, so every read and write goes through the
 * engine and sees whatever value it currently holds.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must match the property name exactly; renaming the property without
        /// changing both strings would make it read and write a different engine variable.
        /// </summary>
        public dynamic wb
		{
			// The result is typed dynamic, so member access and conversions on it are bound at run
			// time, and a type mismatch surfaces as a runtime error rather than a compile error.
			get { return algorEngine.GetVariable("wb"); }
			set { algorEngine.SetVariable("wb", value); }
		}
        public dynamic wbrutto
        {
            get { return algorEngine.GetVariable("wbrutto"); }
            set { algorEngine.SetVariable("wbrutto", value); }
        }
        public dynamic WEEK_DATA
        {
            get { return algorEngine.GetVariable("WEEK_DATA"); }
            set { algorEngine.SetVariable("WEEK_DATA", value); }
        }
        public dynamic week_new
        {
            get { return algorEngine.GetVariable("week_new"); }
            set { algorEngine.SetVariable("week_new", value); }
        }
        public dynamic Weeke
        {
            get { return algorEngine.GetVariable("Weeke"); }
            set { algorEngine.SetVariable("Weeke", value); }
        }
        public dynamic Weeks
        {
            get { return algorEngine.GetVariable("Weeks"); }
            set { algorEngine.SetVariable("Weeks", value); }
        }
        public dynamic wer
        {
            get { return algorEngine.GetVariable("wer"); }
            set { algorEngine.SetVariable("wer", value); }
        }
        public dynamic wers_ab
        {
            get { return algorEngine.GetVariable("wers_ab"); }
            set { algorEngine.SetVariable("wers_ab", value); }
        }
        public dynamic wersja
        {
            get { return algorEngine.GetVariable("wersja"); }
            set { algorEngine.SetVariable("wersja", value); }
        }
        /// <summary>
        /// WERSJA passes its own upper-case key, separate from the lower-case wersja key above;
        /// whether the two share one value depends on how algorEngine compares names.
        /// </summary>
        public dynamic WERSJA
        {
            get { return algorEngine.GetVariable("WERSJA"); }
            set { algorEngine.SetVariable("WERSJA", value); }
        }
        public dynamic wersja_all
        {
            get { return algorEngine.GetVariable("wersja_all"); }
            set { algorEngine.SetVariable("wersja_all", value); }
        }
        public dynamic wersja_daty
        {
            get { return algorEngine.GetVariable("wersja_daty"); }
            set { algorEngine.SetVariable("wersja_daty", value); }
        }
        public dynamic wersja_my
        {
            get { return algorEngine.GetVariable("wersja_my"); }
            set { algorEngine.SetVariable("wersja_my", value); }
        }
        public dynamic Wersja_RK
        {
            get { return algorEngine.GetVariable("Wersja_RK"); }
            set { algorEngine.SetVariable("Wersja_RK", value); }
        }
        public dynamic wersja1
        {
            get { return algorEngine.GetVariable("wersja1"); }
            set { algorEngine.SetVariable("wersja1", value); }
        }
        public dynamic wersja2
        {
            get { return algorEngine.GetVariable("wersja2"); }
            set { algorEngine.SetVariable("wersja2", value); }
        }
        public dynamic wersjad
        {
            get { return algorEngine.GetVariable("wersjad"); }
            set { algorEngine.SetVariable("wersjad", value); }
        }
        /// <summary>
        /// As in every property here, both accessors pass the same literal "wh", so the getter and
        /// setter address one engine variable.
        /// </summary>
        public dynamic wh
        {
            get { return algorEngine.GetVariable("wh"); }
            set { algorEngine.SetVariable("wh", value); }
        }
    }
}
