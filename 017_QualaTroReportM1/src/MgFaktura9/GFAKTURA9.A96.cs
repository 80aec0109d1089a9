/*
 * Extends the GFAKTURA9 report with A96, which passes values to DruP under two codes, then calls
 * LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
    #region FAKTURA_A4-pion pozioma-zap defaultowy-okolo wiersza
    public partial class GFAKTURA9: ReportBase
    {
        public void A96() 
        {
            DruP("v03",nap_selekt);
            DruP("a21", c_lp, c_nazwa_opis, c_jm, c_ilosc, c_cena, c_kwota);
            // Called only after both DruP calls have run.
            LineMove(1, 1);                
        }
    }
    #endregion
}
