/*
 * Handles one row t1: on a new contractor key it opens a new note, loading each version's RTF
 * templates once, then prints the row as a "p01" line and adds t1[8] to kw_ods.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
public partial class BFR04DRU0 : ReportBase
{
   public void A01() {
   dzien = t1[26];
   term_plat = t1[27];
   _id_sl_bank = t1[29];
   t1[14] = Coalesce(t1[14], "");
   // Key length is 45 for sort_com 1 and 55 for 2 or 3; any other value keeps the previous key.
   if (sort_com == 1) kontr_new = Substring(t1[14], 0, 45);
   if (sort_com == 2) kontr_new = Substring(t1[14], 0, 55);
   if (sort_com == 3) kontr_new = Substring(t1[14], 0, 55);
   nr_noty_old = t1[17];
   if (kontr_new != kontr_old)  {
 c = ",";
 kontr_old = kontr_new;
 lp = 0; kw_zap = 0m; kw_ods = 0m;
Kont = t1[1];
 wersja_my = (t1[25]=="")?wersja:t1[25];
 // wersja_all collects loaded versions, so templates load once each.
 if(!Contains(wersja_all, wersja_my)) {
 wersja_all = wersja_all + wersja_my;
      RtfToSpoolStream(sciezka, "RTF1"+wersja_my, "##NOTAODSETKOWA1"+(this.ToString(wersja_my)), "##NOTAODSETKOWA2"+(this.ToString(wersja_my)));
      RtfToSpoolStream(sciezka, "RTF2"+wersja_my, "##NOTAODSETKOWA2"+(this.ToString(wersja_my)),"##"); 
      Param("RTF1"+wersja_my+"_POLA","<<osoba_tel>>","<<numer>>","<<data>>");
      Param("RTF2"+wersja_my+"_POLA","<<osoba>>","<<osoba_tel>>","<<iledni>>");
 }
   c_kontr = this.ToString(lp_kontr);
 b = true;
// The first contractor gets the header; later ones start a new page.
if (lp_kontr > 0) NowaStronaF(); else Header(raportShort,91);
 PartAdd();
lp_kontr ++;
 b = false;}
 lp = 1 + lp;
  DruY("p01",lp,t1[2],t1[6],t1[3],t1[4],t1[5],t1[7],t1[28],t1[8]);
 kw_ods = kw_ods + t1[8];
   }
}
}
