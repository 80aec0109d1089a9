using QualaTro.Algor;


namespace QualaTro.Report.M1.ZamZestawienia
{
	public partial class BOR01REZDRU:  ReportBase
	{
object tytRaport2;
		/// <summary>
		/// Loads the single header row for the document whose id is bound to :VELSAVIK_id and keeps it
		/// in TKlient as an object array, with columns in the order of the select list.
		/// </summary>
		public void A90()
		{
			// The subquery looks up the same kpr through the document's items and returns at most
			// one linked document number where opera is '8'; otherwise it yields null.
			s1 = @"
            	SELECT
            			id, typdo, nazwa_dok, magazyn, nazwa_mag, numer, data, osoba_odb, opis,
            			nazwa1, nazwa2, nazwa3, ulica, kod, poczta, nip, nr_kontr,
            			i_podpisy, podpis1, podpis2, podpis3, podpis4,
            			nazwisko1, nazwisko2, nazwisko3, nazwisko4, nr_dowodu, i_egzemplarzy, opis_k,
            			nr_zlece, opis_zlece, magazynm, nazwa_magm, konto, konto_nazwa,
            			marka, nr_rejestracyjny, numer_mm, id_mg_dowody_mm, alg_wydruku,
                          	produkcja.projekt_numer(id_projekt),
            			produkcja.projekt_numer_zam(id_projekt),
                          produkcja.projekt_osoba_prow(id_projekt),
                          produkcja.projekt_osoba_prow_aut(id_projekt),
                          (select mg.mg_dowod_nr(p2.id_mg_velsavik) from	mg_velsavik_pozycje p1
            		      join mg_velsavik_pozycje p2 on p2.id_mg_kpr=p1.id_mg_kpr and p2.opera='8'
            		      where p1.id_mg_velsavik=v_mg_dok_naglowek.id limit 1
            			 )
                 FROM v_mg_dok_naglowek
            	WHERE id=:VELSAVIK_id
            		";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
			// ReadSelect(0) reads the result of query 0, so it must follow SqlOpenQuery(0).
			TKlient = (object[])ReadSelect(0);
		}
	}
}
