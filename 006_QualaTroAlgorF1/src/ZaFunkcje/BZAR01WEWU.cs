/*
 * Deletes the sales invoice linked to the current purchase record after the user confirms, unless
 * the Sales module (M1) or accounting (F1) has archived the invoice's month, or a receipt or cash
 * payment exists. A00 runs these checks in order with SQL queries whose results go into TSp, TM
 * and TF, and passes the deletion to a database function. The first failed check shows a message
 * and stops.
 */
using QualaTro;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class BZAR01WEWU: AlgorBase
  {
   public  void A00()
       {
           
           // TNa[0] is the record id, TNa[1] the linked sales invoice id (0 when none) and TNa[2]
           // the invoice number shown in the prompt.
           TNa = ReadField2("id", "id_mg_sprzedaz", "lp_fak"); 
           if (!IsEmpty(TNa[0]))
           {
               if (TNa[1] != 0)
               {
                   k = ShowM("Czy usunąć fakturę sprzedaży wystawioną do faktury nr " + ToString(TNa[2]) + "?", "Zakup", 4, 1);
                   // Only answer code 6 from the confirmation proceeds; any other answer changes
                   // nothing.
                   if (k == 6)
                   {
                   // Sprawdzenie miesiąca archiwalnego w module sprzedaż
                   SqlSetCommand(" Select coalesce(nr_paragonu,0),coalesce(id_ks_kasa_poz,0),rok_kal,mc_kal from mg_sprzedaz where id=:_ids ");
                   SqlAddParameter("_ids", TNa[1]);
                   SqlOpenQuery(0);
                   // TSp holds the receipt number and cash item id (both 0 when null), then the
                   // year and month used by both period checks.
                   TSp = ReadSelect();
                   // Periods are compared as yyyymm integers, e.g. year 2024, month 3 gives
                   // 202403; false means the module's period is later than the invoice month, so
                   // that month is archived.
                   s2 = "select (rok_kal||lpad(mc_kal::text,2,'0'))::int4 <= (:_rok_kal||lpad(:_mc_kal::text,2,'0'))::int4\r\n            \t\t\t\t   from iksys.moduly  \r\n                               where modul='M1'\r\n                             ";
                   SqlSetCommand(s2);
                   SqlAddParameter("_rok_kal", TSp[2]);
                   SqlAddParameter("_mc_kal", TSp[3]);
                   SqlOpenQuery(0);
                   TM = ReadSelect();
                   if (!TM[0])
                   {
                       ShowM("Archiwalny miesiąc w module Sprzedaż - nie można usunąć faktury!", "Zakup", 0, 2);

                   }
                   else
                   {
                       // Sprawdzenie miesiąca archiwalnego w module 

                       s2 = "select (rok_kal||lpad(case when abs(mc_kal)>12 then 12::text else mc_kal::text end,2,'0'))::int4 <= (:_rok_kal||lpad(:_mc_kal::text,2,'0'))::int4\r\n            \t\t\t\t   from iksys.moduly \r\n                               where modul='F1'\r\n                            ";
                       // Unlike the M1 check, module months above 12 in absolute value are clamped
                       // to 12, so month 13 compares as December.
                       SqlSetCommand(s2);
                       SqlAddParameter("_rok_kal", TSp[2]);
                       SqlAddParameter("_mc_kal", TSp[3]);
                       SqlOpenQuery(0);
                       TF = ReadSelect();
                       if (!TF[0])
                       {
                           ShowM("Archiwalny miesiąc w księgowości - nie można usunąć faktury!", "Zakup", 0, 2);

                       }
                       else
                           // sprawdzenie czy wystawiono paragon do faktury 
                           if (TSp[0] > 0)
                           {
                               ShowM("Po wystawieniu paragonu nie można usuwać faktury.", "Zakup", 0, 2);

                           }
                           else
                               // sprawdzenie czy wykonano zapłatę do kasy
                               if (TSp[1] > 0)
                               {
                                   ShowM("Po wykonaniu zapłaty do kasy nie można usuwać faktury.", "Zakup", 0, 2);

                               }
                               else
                               {


                                   SqlSetCommand("SELECT modulf1.faz_faktura_wew_del(:idd::BIGINT) ");
                                   SqlAddParameter("idd", TNa[0]);
                                   SqlOpenQuery(0);
                                   TNum = ReadSelect();
                                   // Only the result "1" counts as success and shows the message;
                                   // the grid is refreshed either way.
                                   if (TNum[0] == "1")
                                   {
                                       ShowM("Faktura została usunięta.", "Zakup", 0, 0);
                                       RefreshCounters("ZR01");
                                   }

                                   GridRefresh("ZR01", TNa[0]);
                               }
                   }
                   }
               }
               else
               {
                   ShowM("Brak faktury sprzedaży.", "Zakup", 0, 0);
               }
           }
       }
          
	}

}
