/*
 * Exposes a fixed set of engine variables as dynamic properties on AlgorBase, so derived
 * algorithms can use them like ordinary members. Every getter asks algorEngine.GetVariable for the
 * value under a string key, and every setter passes the new value to algorEngine.SetVariable under
 * that same key. No value is kept in the object itself; all state lives in the shared engine. Each
 * key literal matches its property name, so renaming a property does not rename the engine
 * variable, and both must change together.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed as dynamic, so member access and conversions on the returned value are resolved
        /// only at run time, and mismatches show up as runtime errors rather than compile errors.
        /// </summary>
        public dynamic DMM
        {
            get { return algorEngine.GetVariable("DMM"); }
            set { algorEngine.SetVariable("DMM", value); }
        }
    
        public dynamic DN
        {
            get { return algorEngine.GetVariable("DN"); }
            set { algorEngine.SetVariable("DN", value); }
        }
    
        public dynamic DN0
        {
            get { return algorEngine.GetVariable("DN0"); }
            set { algorEngine.SetVariable("DN0", value); }
        }
    
        public dynamic DN1
        {
            get { return algorEngine.GetVariable("DN1"); }
            set { algorEngine.SetVariable("DN1", value); }
        }
    
        public dynamic DN2
        {
            get { return algorEngine.GetVariable("DN2"); }
            set { algorEngine.SetVariable("DN2", value); }
        }
    
        public dynamic DN3
        {
            get { return algorEngine.GetVariable("DN3"); }
            set { algorEngine.SetVariable("DN3", value); }
        }
    
        public dynamic dni
        {
            get { return algorEngine.GetVariable("dni"); }
            set { algorEngine.SetVariable("dni", value); }
        }
    
        public dynamic dni_zwl
        {
            get { return algorEngine.GetVariable("dni_zwl"); }
            set { algorEngine.SetVariable("dni_zwl", value); }
        }
    
        /// <summary>
        /// DNO and DN0 differ only by the letter O versus the digit zero, and each passes its own
        /// literal key, so they address separate engine variables.
        /// </summary>
        public dynamic DNO
        {
            get { return algorEngine.GetVariable("DNO"); }
            set { algorEngine.SetVariable("DNO", value); }
        }
    
        public dynamic DO
        {
            get { return algorEngine.GetVariable("DO"); }
            set { algorEngine.SetVariable("DO", value); }
        }
    
        public dynamic dod_opis
        {
            get { return algorEngine.GetVariable("dod_opis"); }
            set { algorEngine.SetVariable("dod_opis", value); }
        }
    
        public dynamic DodDdo
        {
            get { return algorEngine.GetVariable("DodDdo"); }
            set { algorEngine.SetVariable("DodDdo", value); }
        }
    
        public dynamic doit
        {
            get { return algorEngine.GetVariable("doit"); }
            set { algorEngine.SetVariable("doit", value); }
        }
    
        public dynamic DOK
        {
            get { return algorEngine.GetVariable("DOK"); }
            set { algorEngine.SetVariable("DOK", value); }
        }
    
        public dynamic dok_ilosc
        {
            get { return algorEngine.GetVariable("dok_ilosc"); }
            set { algorEngine.SetVariable("dok_ilosc", value); }
        }
    
        public dynamic dok_wartosc
        {
            get { return algorEngine.GetVariable("dok_wartosc"); }
            set { algorEngine.SetVariable("dok_wartosc", value); }
        }
    
        public dynamic dokument
        {
            get { return algorEngine.GetVariable("dokument"); }
            set { algorEngine.SetVariable("dokument", value); }
        }
    
        public dynamic dokumenty
        {
            get { return algorEngine.GetVariable("dokumenty"); }
            // The setter writes straight to algorEngine with no cached field, so the next read of
            // this property calls GetVariable again.
            set { algorEngine.SetVariable("dokumenty", value); }
        }
    }
}
