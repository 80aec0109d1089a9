/*
 * Builds a filter over mg_slin from the MS01 toolstrip barcode and group values, loads the
 * matching rows into the grid, then clears the barcode box.
 */
using QualaTro.Algor;
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS01_kodkreskowy : AlgorBase
    {
      public void A03()
      {
        wh = " true ";
        kodkreskowy = GetToolStripValue("MS01","MS01_kodkreskowy");
        aslin = GetToolStripValue("MS01","MS01_id_mg_aslin"); 
        // A barcode starting with + counts as empty, so no barcode filter applies.
        if (StartsWith(kodkreskowy,"+")) kodkreskowy=""; 
        bool kok = true; if (kodkreskowy=="") kok=false;
        sel="mg_slin";
        string kodsql = (kodkreskowy+"").Replace("'","''");
		// The second wh value is the one used: a row matches when any linked mg_kody_kreskowe code
		// starts with the text, ignoring case, so 590 matches 5901234.
		if (kok) { wh = " kk.kodkreskowy ~ '^"+kodsql+"' and statu = false "; wh = " exists (select 1 from mg_kody_kreskowe kk where kk.id_mg_slin=mg_slin.id and kk.kod_kreskowy ~* '^"+kodsql+"' and statu = false) and not coalesce(statu,false) "; }
		else wh = "not coalesce(statu,false) ";
        // An aslin value of -1 adds no group filter.
        if (ToString(aslin)!="-1") wh = wh +" and id_mg_aslin='"+(aslin+"").Replace("'","''")+"'";
        wh = wh + " and where_oddzial(oddzial::text,oddzial()::text) ";
              pola=" id, id_mg_aslin, id_mg_grupy, indek, kod_kreskowy, id_mg_jmiar, nazwa, id_sl_vat, pkwiu, waga, tara, pojemnosc, wymiary, id_mg_lokalizacja, b_mrp, i_minimalna, i_maksymalna, bloka, statu, indek_nowy, usluga, indek_old, indek_eto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kod_cn,zastoso,konto,zlepr,id_kontr_perso,id_mg_magazyny,gatunek,kraj,link,w_id_mg_jmiar,id_mg_podgrupy,sort_lp,opis, material,kod_odpadu,kod_gtu";
	    GridSelect(pola,"mg_slin",wh,"","","","   id_mg_aslin,indek ");
	    GridFirstRec();
	    SetToolStripValue("MS01","MS01_kodkreskowy","");
	  }
   }
}
