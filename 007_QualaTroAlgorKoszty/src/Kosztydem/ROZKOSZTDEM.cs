/*
 * Settles costs for a period. A00 blocks archived months; for an open month it sets aaa to the
 * user-month value and sets the document date, then starts the algorithm picked by r. A01 runs the
 * database function koszt.zamkniecie, A88 runs modulf1.rmk with the selected and calendar year and
 * month, and A40 deletes cost documents. A01 and A40 pass aaa to ZSINIT, so they rely on A00
 * having set it first.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.Koszty.Kosztydem
{
   public class ROZKOSZTDEM : ReportBase
   {
      public void A00()  // Blokada na miesiące archiwalne
      {
         _rok = ToInt(rokKal);
         _mc = ToInt(mcKal);
         _r = ToInt(rok);
         _m = ToInt(mc);
         // A true result from RMArchiw for the selected year and month only shows the message, so
         // no date is set and no algorithm runs.
         TN = RMArchiw(_r, _m);
         if (TN)
         {
            ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
         }
         else
         {
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));
         }
      } // ROZKOSZTDEM.A00
      public void A01()  // otatni dzień miesiąca
      {
         ProgressStart();
         ZSINIT(aaa);
         ZSINIT("id_ks_oddzial", o);
         ZSINIT("sdowo", "KOS");
         SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
         SqlOpenDml();
         ProgressStop();
      }
      public void A88()
      {
         ProgressStart();
         // Zmieniony 2019-09 wymóg NSI
         // - wszystkie księgi są w analizie Raportowania

         SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)", 0);
         SqlAddParameter<Int16>("r", rok);
         SqlAddParameter<Int16>("m", mc);
         SqlAddParameter("k", ksiegi );
         SqlAddParameter<Int16>("mk", mcKal);
         SqlAddParameter<Int16>("rk", rokKal);
         SqlOpenDml();
         ProgressStop();

      }
      public void A40()  // Kasowanie dowodów KOSZTY
      {
         ZSINIT(aaa);
         ZSINIT("id_ks_oddzial", o);
         x = ""; // dla kasowania wszystkimi TAG
         x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
         // If the box returns "Cancel", nothing is deleted.
         if (x != "Cancel")
         {
            if (IsEmpty(x))
            {
               ProgressStart();
               ZSDELSD(aaa, "KOS"); // Operacja alorytmiczna
               ProgressStop();
               sm = "Wszystkie dowody kosztowe zostały skasowane";
               ShowM(sm, "Komunikat", 0);
            }
            else
            {
               y = x.Trim();
               // The match is case-sensitive and finds KOS anywhere, so "KOS1" and "AKOS" pass but
               // "kos1" is refused.
               g = y.Contains("KOS");
               if ( g )
               {
                  ProgressStart();
                  ZSDELSD(aaa,y  ) ; // Operacja alorytmiczna
                  ProgressStop();
                  sm = "Dowody sd= " + y + " zostały skasowane";
                  ShowM(sm, "Komunikat", 0);
               }
               else ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
            }
         }
      }
      public override void Init()
      {
      }

   }
}
