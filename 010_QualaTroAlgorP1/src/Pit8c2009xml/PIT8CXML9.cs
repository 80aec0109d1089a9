/*
 * Builds a PIT-8C XML declaration batch for the year chosen in the KS24A tool strip. A00 first
 * reads the company row and writes it as the issuing entity against the XSD beside the program
 * path. It then streams up to 500 pl_deklaracja rows. A01 runs whenever the tax office or
 * correction flag changes, and A02 runs for every row.
 */
using System.Linq;

using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
   /// <summary>
   /// Generator PIT-8C XML
   /// </summary>
   public partial class PIT8CXML9 : AlgorBase
   {
      #region Publiczne metody
      public void A00()
      {
         _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));
         // TFirma positions follow this SELECT's column order, so the indexes used below, such as
         // 18 for nip and 10 for regon, depend on it.
         SqlSetCommand("SELECT coalesce(nazwa1,''),coalesce(nazwa2,''),miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kraj,wojewodztwo,powiat,gmina,kodpo,poczta,miejscowosc,nip,plfizycz FROM iksys.v_firma1 ");
         SqlOpenQuery();
         TFirma = ReadSelect();
         TPath = GetPath();
         sciezka = TPath + @"PIT-8C(3)_v1-0.xsd";
         DeklPit8C(sciezka);
         DeklPodmiotOsNiefiz(1, 0, TFirma[18],
                  TFirma[0] + " " + TFirma[1], TFirma[10]
                  );

         DeklPodmiotAdresPolski(1, TFirma[12], TFirma[13], TFirma[14], TFirma[3], TFirma[4],
                                      "", TFirma[17], TFirma[15], TFirma[16]);

         // The order by kod_us, kod_kraj, nr_kontr keeps each tax office's rows together;
         // limit 500 caps rows per run.
         s1 = @"
                  select *
                  from pl_deklaracja
                  WHERE rok= :_rok and nr_kontr ~ :_nrkontr and coalesce(korekta,0)= :korekta and 9=9
                  order by kod_us, kod_kraj, nr_kontr
                  limit 500
               ";
         // korekta is inlined as integer text, while year and contractor are bound as parameters.
         s1 = Replace(s1, ":korekta", ToInt(korekta));
         // Each filter replaces the 9=9 marker and writes it back; when both waliduj and save
         // are set only the validation condition is applied.
         if (waliduj)
            s1 = Replace(s1, "9=9", " coalesce(waliduj,false)<>true AND 9=9 ");
         else if (save)
            s1 = Replace(s1, "9=9", " coalesce(waliduj,false)=true and coalesce(save,false)<>true and 9=9 ");
         SqlSetCommand(s1);
         SqlAddParameter("_rok", _rok);
         // Concatenating with an empty string turns nrkontr into text for the ~ pattern match.
         SqlAddParameter("_nrkontr", "" + nrkontr);
         SqlOpenQuery();
         // These starting values are ones a row should not hold, so the first row always triggers
         // A01.
         kod_us = "><><";
         korekt = -1;
         dynamic rd;
         while (SqlRead(out rd))
         {
            SetCursor(2, "Pit8C", "Kontrahent " + rd["nazwisko"] + " " + rd["nr_kontr"], 2);
            if ((kod_us != rd["kod_us"]) || ((korekt != rd["korekta"])))
            {
               kod_us = rd["kod_us"];
               korekt = rd["korekta"];
               A01();
            }
            A02();
         }
         // After the loop, the progress cursor is cleared and the KS24A grid is reloaded.
         SetCursor(0, "", "", 0);
         GridRefresh("KS24A");
      }
      #endregion Publiczne metody
   }
}
