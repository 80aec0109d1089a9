/*
 * Exposes a fixed set of script variables as dynamic properties on AlgorBase, each one forwarding
 * its getter to algorEngine.GetVariable and its setter to algorEngine.SetVariable under a key
 * string identical to the property name. No value is cached here, so every read fetches from the
 * engine and every write goes straight back to it.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
    	/// <summary>
    	/// Every accessor dereferences algorEngine, so that field must be assigned before any of
    	/// these properties is touched.
    	/// </summary>
    	public dynamic parag { get { return algorEngine.GetVariable("parag"); } set { algorEngine.SetVariable("parag", value); } }
    	public dynamic param { get { return algorEngine.GetVariable("param"); } set { algorEngine.SetVariable("param", value); } }
		public dynamic parName { get { return algorEngine.GetVariable("parName"); } set { algorEngine.SetVariable("parName", value); } }
		public dynamic pass { get { return algorEngine.GetVariable("pass"); } set { algorEngine.SetVariable("pass", value); } }
		public dynamic path { get { return algorEngine.GetVariable("path"); } set { algorEngine.SetVariable("path", value); } }
		/// <summary>
		/// PATH and path pass different key strings to the engine.
		/// </summary>
		public dynamic PATH { get { return algorEngine.GetVariable("PATH"); } set { algorEngine.SetVariable("PATH", value); } }
		public dynamic PB { get { return algorEngine.GetVariable("PB"); } set { algorEngine.SetVariable("PB", value); } }
		public dynamic PD { get { return algorEngine.GetVariable("PD"); } set { algorEngine.SetVariable("PD", value); } }
		public dynamic PdUlga { get { return algorEngine.GetVariable("PdUlga"); } set { algorEngine.SetVariable("PdUlga", value); } }
		public dynamic pes { get { return algorEngine.GetVariable("pes"); } set { algorEngine.SetVariable("pes", value); } }
		public dynamic pesel { get { return algorEngine.GetVariable("pesel"); } set { algorEngine.SetVariable("pesel", value); } }
		public dynamic pesel_nip { get { return algorEngine.GetVariable("pesel_nip"); } set { algorEngine.SetVariable("pesel_nip", value); } }
		/// <summary>
		/// pi reads whatever the engine holds under "pi", not a built-in constant.
		/// </summary>
		public dynamic pi { get { return algorEngine.GetVariable("pi"); } set { algorEngine.SetVariable("pi", value); } }
		public dynamic pieczec { get { return algorEngine.GetVariable("pieczec"); } set { algorEngine.SetVariable("pieczec", value); } }
		public dynamic pierwsza_strona { get { return algorEngine.GetVariable("pierwsza_strona"); } set { algorEngine.SetVariable("pierwsza_strona", value); } }
		public dynamic pila { get { return algorEngine.GetVariable("pila"); } set { algorEngine.SetVariable("pila", value); } }
		public dynamic pki { get { return algorEngine.GetVariable("pki"); } set { algorEngine.SetVariable("pki", value); } }
		/// <summary>
		/// The dynamic return type defers member and conversion checks on the value to run time.
		/// </summary>
		public dynamic pkm { get { return algorEngine.GetVariable("pkm"); } set { algorEngine.SetVariable("pkm", value); } }

    }
}
