using QualaTro.Algor;

namespace QualaTro.Algor
{
    /// <summary>
    /// Each property is a pass-through to a named variable held by the engine, so reads and writes
    /// go straight to shared engine state and are seen by anything else using that variable name.
    /// </summary>
    public abstract partial class AlgorBase
    {

        /// TID_KS_WALUTA - Kurs waluty na dokumencie. 
        public dynamic Tid_ks_waluta
        {
            get { return algorEngine.GetVariable("Tid_ks_waluta"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type, which needs
            // Microsoft.CSharp.
            set { algorEngine.SetVariable("Tid_ks_waluta", value); }
        }
        /// TID_MG_ASLIN - TaskId na aktualnie przetwarzanym ASLIN.
        public dynamic Tid_mg_aslin
        {
            get { return algorEngine.GetVariable("Tid_mg_aslin"); }
            set { algorEngine.SetVariable("Tid_mg_aslin", value); }
        }
        /// TID_MG_MAGAZYNY - taskid na aktualnie przetwarzanym magazynie 
        public dynamic Tid_mg_magazyny
        {
            get { return algorEngine.GetVariable("Tid_mg_magazyny"); }
            set { algorEngine.SetVariable("Tid_mg_magazyny", value); }
        }
        /// TID_SD - TaskId na aktualnie przetwarzanej kwocie. 
        public dynamic TID_SD
        {
            get { return algorEngine.GetVariable("TID_SD"); }
            set { algorEngine.SetVariable("TID_SD", value); }
        }
        /// Tid1 - TaskId na aktualnie przetwarzanym dokumencie. 
        public dynamic Tid1
        {
            // The engine keys variables by exact string, so the names passed here must keep their
            // exact spelling and case.
            get { return algorEngine.GetVariable("Tid1"); }
            set { algorEngine.SetVariable("Tid1", value); }
        }
        /// TId1 - TaskId na aktualnie przetwarzanym dokumencie. 
        public dynamic TId1
        {
            // Differs from Tid1 only in case, and its name string differs the same way, so the two
            // properties read and write whatever the engine holds under each of those two strings.
            get { return algorEngine.GetVariable("TId1"); }
            set { algorEngine.SetVariable("TId1", value); }
        }
        /// TIdCennik - TaskId na aktualnie przetwarzanej pozycji cennika.
        public dynamic TIdCennik
        {
            get { return algorEngine.GetVariable("TIdCennik"); }
            set { algorEngine.SetVariable("TIdCennik", value); }
        }
        /// TIDENT - TaskId na aktualnie przetwarzanej pozycji słownika. 
        public dynamic TIDENT
        {
            get { return algorEngine.GetVariable("TIDENT"); }
            set { algorEngine.SetVariable("TIDENT", value); }
        }
        /// TIdFirm - TaskId na aktualnie przetwarzanym kontrahencie. 
        public dynamic TIdFirm
        {
            get { return algorEngine.GetVariable("TIdFirm"); }
            set { algorEngine.SetVariable("TIdFirm", value); }
        }
        /// TIdkurs - TASKID Kursu - towarzyszy transakcjom. 
        public dynamic TIdkurs
        {
            get { return algorEngine.GetVariable("TIdkurs"); }
            set { algorEngine.SetVariable("TIdkurs", value); }
        }
        /// TidPanel - TaskId na aktualnie przetwarzanym panelu 
        public dynamic TidPanel
        {
            get { return algorEngine.GetVariable("TidPanel"); }
            set { algorEngine.SetVariable("TidPanel", value); }
        }
        /// TIdPoz - TaskId na aktualnie przetwarzanym opisie pozycji. 
        public dynamic TIdPoz
        {
            get { return algorEngine.GetVariable("TIdPoz"); }
            set { algorEngine.SetVariable("TIdPoz", value); }
        }
        /// TIdTemp - taskid na aktualnie przetwarzanym tworzeniu szablonów obiegowych 
        public dynamic TIdTemp
        {
            get { return algorEngine.GetVariable("TIdTemp"); }
            set { algorEngine.SetVariable("TIdTemp", value); }
        }
        /// TIl - Ilość dokumentów. (suwak nr 1) 
        public dynamic TIl
        {
            // Counters are typed as object, so callers must cast or use dynamic before doing
            // arithmetic on them.
            get { return algorEngine.GetVariable("TIl"); }
            set { algorEngine.SetVariable("TIl", value); }
        }
        /// TIlosc - Ilość śladów. (suwak nr 3) 
        public dynamic TIlosc
        {
            get { return algorEngine.GetVariable("TIlosc"); }
            set { algorEngine.SetVariable("TIlosc", value); }
        }
        /// Tilosc_godz - ilość (h) przeliczona jako godziny 
        public dynamic Tilosc_godz
        {
            get { return algorEngine.GetVariable("Tilosc_godz"); }
            set { algorEngine.SetVariable("Tilosc_godz", value); }
        }
        /// TIloscSpraw - Ilość spraw. (suwak nr 2) 
        public dynamic TIloscSpraw
        {
            get { return algorEngine.GetVariable("TIloscSpraw"); }
            set { algorEngine.SetVariable("TIloscSpraw", value); }
        }
        /// TilP - TIL Pozycji = Ilość organizerów + Ilość punktów. 
        public dynamic TilP
        {
            get { return algorEngine.GetVariable("TilP"); }
            set { algorEngine.SetVariable("TilP", value); }
        }
    }
}
