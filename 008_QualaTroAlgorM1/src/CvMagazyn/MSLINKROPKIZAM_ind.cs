using System;
using System.Text;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    /// <summary>
    /// klasa MSLINKROPKIZAM klasa wyświetlenia słownika linków towarów z apliaksji Magazyn 
    //  Indeks o Nazwie ze zmiennymi indeks i nazwa w oknie wyszukiwania
    /// </summary>
    public class MSLINKROPKIZAM_ind : AlgorBase
    {
	/// <summary>
	/// A05 Wyswietlenie slownika towarow z Magazynu
	/// </summary>
	public void A05()
	{
	    TGrid = ReadFieldPanel("OR01PZ1", "id_mg_magazyny");
	    SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ",0);
	    SqlAddParameter("idd", TGrid[0]);
	    SqlOpenQuery(0);
	    TAslin = ReadSelect(0);
	    indeks=GetToolStripValue("MSLINKROPKIZAM", "MSLINKROPKIZAM_ind");
	    nazwa = GetToolStripValue("MSLINKROPKIZAM", "MSLINKROPKIZAM_naz");
	    if(indeks.ToString().StartsWith("+")){indeks="";}  // Niepoprawny argument jezeli + na poczatku
	    if(nazwa.ToString().StartsWith("+")){nazwa="";}  // Niepoprawny argument jezeli + na poczatku
	    indeks = ReplaceAsci(indeks, 92, 0); // obsluga Ascii znaku apostrof
	    nazwa = ReplaceAsci(nazwa, 92, 0);   // obsluga Ascii znaku apostrof
	    indeks = Convert.ToString((object)indeks).Replace("\\", "\\\\").Replace("'", "''");
	    nazwa = Convert.ToString((object)nazwa).Replace("\\", "\\\\").Replace("'", "''");
	    wh = " true ";
	    if (indeks.Length > 0 && !indeks.ToString().StartsWith("+"))
	    {
		if (nazwa.Length > 0  && !nazwa.ToString().StartsWith("+"))
		{   //po indek nazwa
		    wh = "indek ~* E'^"+ indeks + "' and nazwa ~* E'" + nazwa + "' and statu = false and id_mg_aslin = " + TAslin[0].ToString();
		}
		else
		{ //po indek
		    wh = "indek ~* E'^" + indeks+  "' and statu = false and id_mg_aslin = " + TAslin[0].ToString();
		}
	    }
	    else
	    {
		if (nazwa.Length > 0  && !nazwa.ToString().StartsWith("+"))
		{ //po nazwa
		     wh = "nazwa ~* E'" + nazwa + "' and statu = false and id_mg_aslin = " + TAslin[0].ToString();
		}
		else
		{
		    wh = "statu = false and id_mg_aslin = " + TAslin[0].ToString();
		}
	    }
	    wh = wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";
	    pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
	    GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
	    GridFirstRec();
	}
    }
}
