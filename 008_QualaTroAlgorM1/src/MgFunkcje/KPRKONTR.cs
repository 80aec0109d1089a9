/*
 * Lists v_kpr rows with opera '1' from the warehouse of one mg_velsavik record that also appear in
 * positions of opera '2' documents for the same contractor, sorted by indek then id.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class KPRKONTR : AlgorBase
	{
		public void A00 ()
		{	TKontr = ReadFieldMasterMaster2(new string[]{"zlepr","id_kontr_perso","id"});
			// When the second value read is empty, no grid query runs.
			if(!IsEmpty(TKontr[1]))
			{	pola="id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy ";
				w1=" opera='1' AND id_mg_magazyny = (SELECT id_mg_magazyny FROM mg_velsavik where id = "+ToString(TKontr[2])+" ) "; 
				w2=" AND id in (SELECT p.id_mg_kpr from mg_velsavik d JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = d.id AND d.opera='2' AND d.id_kontr_perso = "+ToString(TKontr[1])+" ) ";
				wh=w1+w2;
				GridSelect(this,pola,"v_kpr",wh,"","","","indek, id");
			}
		}
	}
}
