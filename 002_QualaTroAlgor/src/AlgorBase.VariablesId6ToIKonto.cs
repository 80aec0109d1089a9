/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase. Every property reads
 * through GetVariable and writes through SetVariable with a string key identical to its own name,
 * so the engine holds the state and this class keeps none. Because the type is dynamic, member
 * access and conversions on returned values are bound at run time, so type mismatches show up then
 * rather than at compile time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {

        /// <summary>
        /// There is no backing field, so each get calls the engine again and returns whatever it
        /// holds at that moment, not a cached copy.
        /// </summary>
        public dynamic id6
        {
            get { return algorEngine.GetVariable("id6"); }
            // The assigned value is passed to SetVariable as it is, with no conversion or checking
            // here.
            set { algorEngine.SetVariable("id6", value); }
        }
        public dynamic IDD
        {
            get { return algorEngine.GetVariable("IDD"); }
            set { algorEngine.SetVariable("IDD", value); }
        }
        public dynamic ident
        {
            get { return algorEngine.GetVariable("ident"); }
            set { algorEngine.SetVariable("ident", value); }
        }
        /// <summary>
        /// This key differs from ident only by letter case, as do IDY and idy, and iKol and ikol.
        /// </summary>
        public dynamic IDENT
        {
            get { return algorEngine.GetVariable("IDENT"); }
            set { algorEngine.SetVariable("IDENT", value); }
        }
        public dynamic idf
        {
            get { return algorEngine.GetVariable("idf"); }
            set { algorEngine.SetVariable("idf", value); }
        }
        public dynamic idl
        {
            get { return algorEngine.GetVariable("idl"); }
            set { algorEngine.SetVariable("idl", value); }
        }
        public dynamic idprojekt
        {
            get { return algorEngine.GetVariable("idprojekt"); }
            set { algorEngine.SetVariable("idprojekt", value); }
        }
        public dynamic idr
        {
            get { return algorEngine.GetVariable("idr"); }
            set { algorEngine.SetVariable("idr", value); }
        }
        public dynamic IDREFRESH
        {
            get { return algorEngine.GetVariable("IDREFRESH"); }
            set { algorEngine.SetVariable("IDREFRESH", value); }
        }
        public dynamic IDSD
        {
            get { return algorEngine.GetVariable("IDSD"); }
            set { algorEngine.SetVariable("IDSD", value); }
        }
        public dynamic IDW
        {
            get { return algorEngine.GetVariable("IDW"); }
            set { algorEngine.SetVariable("IDW", value); }
        }
        public dynamic idy
        {
            get { return algorEngine.GetVariable("idy"); }
            set { algorEngine.SetVariable("idy", value); }
        }
        public dynamic IDY
        {
            get { return algorEngine.GetVariable("IDY"); }
            set { algorEngine.SetVariable("IDY", value); }
        }
        public dynamic idzlec
        {
            get { return algorEngine.GetVariable("idzlec"); }
            set { algorEngine.SetVariable("idzlec", value); }
        }
        public dynamic ii
        {
            get { return algorEngine.GetVariable("ii"); }
            set { algorEngine.SetVariable("ii", value); }
        }
        public dynamic ikol
        {
            get { return algorEngine.GetVariable("ikol"); }
            set { algorEngine.SetVariable("ikol", value); }
        }
        public dynamic iKol
        {
            get { return algorEngine.GetVariable("iKol"); }
            set { algorEngine.SetVariable("iKol", value); }
        }
        /// <summary>
        /// The string literal, not the C# property name, selects the engine variable, so renaming a
        /// property without changing its string leaves the key the same.
        /// </summary>
        public dynamic iKonto
        {
            get { return algorEngine.GetVariable("iKonto"); }
            set { algorEngine.SetVariable("iKonto", value); }
        }
    }
}
