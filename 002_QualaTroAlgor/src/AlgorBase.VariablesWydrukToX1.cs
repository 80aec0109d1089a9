/*
 * Exposes named variables of algorEngine as dynamic properties on the partial AlgorBase class.
 * Each getter returns the variable that algorEngine holds under the property's own name, and each
 * setter stores the assigned value back under that name. The properties keep no state of their
 * own, so every read goes back to the engine.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The engine key is a string literal. Renaming the property alone leaves the key
        /// unchanged, so the string must be edited to match.
        /// </summary>
        public dynamic wydruk { get { return algorEngine.GetVariable("wydruk"); } set { algorEngine.SetVariable("wydruk", value); } }
        public dynamic wyk { get { return algorEngine.GetVariable("wyk"); } set { algorEngine.SetVariable("wyk", value); } }
        public dynamic wykluczeni { get { return algorEngine.GetVariable("wykluczeni"); } set { algorEngine.SetVariable("wykluczeni", value); } }
        public dynamic wykszt { get { return algorEngine.GetVariable("wykszt"); } set { algorEngine.SetVariable("wykszt", value); } }
        public dynamic wym_etat { get { return algorEngine.GetVariable("wym_etat"); } set { algorEngine.SetVariable("wym_etat", value); } }
        public dynamic wyn { get { return algorEngine.GetVariable("wyn"); } set { algorEngine.SetVariable("wyn", value); } }
        /// <summary>
        /// Passes the capitalised name "Wynik", a different string from "wyn" above.
        /// </summary>
        public dynamic Wynik { get { return algorEngine.GetVariable("Wynik"); } set { algorEngine.SetVariable("Wynik", value); } }
        public dynamic wynmc { get { return algorEngine.GetVariable("wynmc"); } set { algorEngine.SetVariable("wynmc", value); } }
        public dynamic wypalarka { get { return algorEngine.GetVariable("wypalarka"); } set { algorEngine.SetVariable("wypalarka", value); } }
        public dynamic wypl { get { return algorEngine.GetVariable("wypl"); } set { algorEngine.SetVariable("wypl", value); } }
        public dynamic wypowiedzenie { get { return algorEngine.GetVariable("wypowiedzenie"); } set { algorEngine.SetVariable("wypowiedzenie", value); } }
        public dynamic wys { get { return algorEngine.GetVariable("wys"); } set { algorEngine.SetVariable("wys", value); } }
        public dynamic wysokosc { get { return algorEngine.GetVariable("wysokosc"); } set { algorEngine.SetVariable("wysokosc", value); } }
        public dynamic wz { get { return algorEngine.GetVariable("wz"); } set { algorEngine.SetVariable("wz", value); } }
        /// <summary>
        /// The name "x" and the neighbouring "x_ulica", "x0" and "x1" are passed as four different
        /// strings, each read and written on its own.
        /// </summary>
        public dynamic x { get { return algorEngine.GetVariable("x"); } set { algorEngine.SetVariable("x", value); } }
        public dynamic x_ulica { get { return algorEngine.GetVariable("x_ulica"); } set { algorEngine.SetVariable("x_ulica", value); } }
        public dynamic x0 { get { return algorEngine.GetVariable("x0"); } set { algorEngine.SetVariable("x0", value); } }
        public dynamic x1 { get { return algorEngine.GetVariable("x1"); } set { algorEngine.SetVariable("x1", value); } }
    }
}
