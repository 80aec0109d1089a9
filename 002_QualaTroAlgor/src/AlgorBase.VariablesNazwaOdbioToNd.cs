/*
 * Exposes named values held by algorEngine as dynamic properties of AlgorBase, so derived code can
 * read and write them as if they were fields. Each getter calls GetVariable and each setter calls
 * SetVariable, with a key string identical to the property name. Nothing is cached on the object,
 * so every access goes through the engine and sees the value it holds at that moment.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must stay equal to the property name; renaming one without the other
        /// would point the property at a different engine variable.
        /// </summary>
        public dynamic nazwa_odbio
        {
            // The result is typed dynamic, so member access and conversions on it are bound at run
            // time, and a wrong type shows up only when the code runs.
            get { return algorEngine.GetVariable("nazwa_odbio"); }
            // No type check happens here; whatever value is assigned is passed to the engine
            // unchanged.
            set { algorEngine.SetVariable("nazwa_odbio", value); }
        }
        public dynamic nazwa_pliku
        {
            get { return algorEngine.GetVariable("nazwa_pliku"); }
            set { algorEngine.SetVariable("nazwa_pliku", value); }
        }
        public dynamic nazwa_rachunku
        {
            get { return algorEngine.GetVariable("nazwa_rachunku"); }
            set { algorEngine.SetVariable("nazwa_rachunku", value); }
        }
        public dynamic nazwa_rm1
        {
            get { return algorEngine.GetVariable("nazwa_rm1"); }
            set { algorEngine.SetVariable("nazwa_rm1", value); }
        }
        public dynamic nazwa_rm2
        {
            get { return algorEngine.GetVariable("nazwa_rm2"); }
            set { algorEngine.SetVariable("nazwa_rm2", value); }
        }
        public dynamic nazwa_str
        {
            get { return algorEngine.GetVariable("nazwa_str"); }
            set { algorEngine.SetVariable("nazwa_str", value); }
        }
        public dynamic nazwa_up1
        {
            get { return algorEngine.GetVariable("nazwa_up1"); }
            set { algorEngine.SetVariable("nazwa_up1", value); }
        }
        public dynamic nazwa_up2
        {
            get { return algorEngine.GetVariable("nazwa_up2"); }
            set { algorEngine.SetVariable("nazwa_up2", value); }
        }
        public dynamic nazwa_us
        {
            get { return algorEngine.GetVariable("nazwa_us"); }
            set { algorEngine.SetVariable("nazwa_us", value); }
        }
        public dynamic nazwa1
        {
            get { return algorEngine.GetVariable("nazwa1"); }
            set { algorEngine.SetVariable("nazwa1", value); }
        }
        public dynamic nazwa2
        {
            get { return algorEngine.GetVariable("nazwa2"); }
            set { algorEngine.SetVariable("nazwa2", value); }
        }
        public dynamic nazwa3
        {
            get { return algorEngine.GetVariable("nazwa3"); }
            set { algorEngine.SetVariable("nazwa3", value); }
        }
        public dynamic nazwaf
        {
            get { return algorEngine.GetVariable("nazwaf"); }
            set { algorEngine.SetVariable("nazwaf", value); }
        }
        public dynamic nazwakontr
        {
            get { return algorEngine.GetVariable("nazwakontr"); }
            set { algorEngine.SetVariable("nazwakontr", value); }
        }
        public dynamic nazwisko
        {
            get { return algorEngine.GetVariable("nazwisko"); }
            set { algorEngine.SetVariable("nazwisko", value); }
        }
        public dynamic nazwiskoimie
        {
            get { return algorEngine.GetVariable("nazwiskoimie"); }
            set { algorEngine.SetVariable("nazwiskoimie", value); }
        }
        /// <summary>
        /// The key keeps the property's upper-case spelling, so "NB" and a lower-case name would be
        /// separate keys if the engine compares names by case.
        /// </summary>
        public dynamic NB
        {
            get { return algorEngine.GetVariable("NB"); }
            set { algorEngine.SetVariable("NB", value); }
        }
        public dynamic nd
        {
            get { return algorEngine.GetVariable("nd"); }
            // Like every property here, assigning nd and then reading it returns whatever the
            // engine stores under "nd".
            set { algorEngine.SetVariable("nd", value); }
        }
    }
}
