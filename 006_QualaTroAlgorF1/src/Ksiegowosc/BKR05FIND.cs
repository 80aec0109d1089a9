/*
 * Fills the grid from v_wpx_oplaty_bank, filtered by the toolbar's calendar year and the KR05RAP
 * panel's account number, when the current id is set.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using QualaTro.Algor.F1;
using QualaTro.Algor;
using QualaTro.Algor.F1.Ksiegowosc;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR05FIND	:AlgorBase
    {
         #region m3_a00
        public void A00()
        {
            T = ReadField("id", "znak_sprawy");
            T1 = ReadFieldPanel("KR05RAP","id","nr_rach_b");
            if (!IsEmpty(T[0])){
                r = GetToolStripValue("KR05RAPOPL","KR05RAPOPL_rok_kal");
                // The ~ operator makes this a pattern match on the year's text, not equality;
                // quotes are doubled for the SQL literal.
                wh = " rok_kal::text ~'" + ToString(r).Replace("'", "''") + "'";
                // An empty account becomes '' so only rows with an empty konto match.
                if (IsEmpty(T1[1])){
                    T1[1] = "";
                }
                wh = wh + " and exists (select 1 from wpx_oplaty_uzytkownik_rachunek where id_wpx_oplaty_uzytkownik=v_wpx_oplaty_bank.id_wpx_oplaty_uzytkownik and konto='" + T1[1].ToString().Replace("'", "''") + "')";
                fr = " v_wpx_oplaty_bank  ";
                sel = " * ";
                GridSelect(sel, fr, wh, "", "", "", "rok,oddz,zlew,lporz");
                GridFirstRec();
            }
        }
         #endregion
    }
}
