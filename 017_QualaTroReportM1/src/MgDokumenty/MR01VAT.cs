/*
 * Gathers print data for a warehouse document and records who printed it. A90 runs two queries
 * keyed on :VELSAVIK_id. The first loads the document's description lines into query slot 6, and
 * the second reads the header row into TKlient. A44 must run after A90, because it takes the row
 * to update from TKlient[0], the header's id column.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01VAT: ReportBase
  {
    public void A90()
    {
      // Style is a bitmask: bold 1, italic 2, underline 4, so bold plus underline gives 5. Font
      // sizes outside 2–24 become 10. kolor "255;0;" yields 255, 0, 0, since empty or missing
      // parts become 0.
      this.ss = (object) @"
            		SELECT pozycja,
                             coalesce(margines,1),
                             case when coalesce(font,0) between 2 and 24 then font else 10 end,
                             nadruk,
                             case when coalesce(bold,false) = false then 0 else 1 end +
                             case when coalesce(italic,false) = false then 0 else 2 end +
                             case when coalesce(underline,false) = false then 0 else 4 end,
                             coalesce(lporz,1),
                             coalesce(nullif(split_part(kolor,';',1),'')::int,0),
                             coalesce(nullif(split_part(kolor,';',2),'')::int,0),
                             coalesce(nullif(split_part(kolor,';',3),'')::int,0),
                             id
            		FROM  mg_velsavik_opis
            		WHERE  id_mg_velsavik=:VELSAVIK_id
            		ORDER BY pozycja,lporz,margines
            	";
      this.SqlSetCommand(this.ss);
      this.SqlOpenQuery(6);
      // Reads from slot 6, the slot the description query was opened in.
      this.DTVSqlLoad(6, "NADRUK", -1, 9);
      this.s1 = (object) @"
            	SELECT
            			id, typdo, nazwa_dok, magazyn, nazwa_mag, numer, data, osoba_odb, opis,
            			nazwa1, nazwa2, nazwa3, ulica, kod, poczta, nip, nr_kontr,
            			coalesce(i_podpisy,0) as id_podpisy, podpis1, podpis2, podpis3, podpis4,
            			nazwisko1, nazwisko2, nazwisko3, nazwisko4, nr_dowodu, i_egzemplarzy,
            			nr_zlece, opis_zlece, magazynm, nazwa_magm, konto, konto_nazwa,
            			marka, nr_rejestracyjny, numer_mm, id_mg_dowody_mm,
                          coalesce(alg_wydruku,'') as alg_wydruku,
            			produkcja.projekt_numer(id_projekt),
            			produkcja.projekt_numer_zam(id_projekt),
                          produkcja.projekt_osoba_prow(id_projekt),
                          produkcja.projekt_osoba_prow_aut(id_projekt),
            			zam.zam_numer(id_mg_zam_obce,id_mg_zam_wlasne)
                 FROM v_mg_dok_naglowek
            	WHERE id=:VELSAVIK_id
            		";
      this.SqlSetCommand(this.s1);
      this.SqlOpenQuery(0);
      // ReadSelect(0) reads slot 0, the header query.
      this.TKlient = (object) (object[]) this.ReadSelect(0);
    }

    public void A44()
    {
      // When the current database user has no row in v_users, the scalar subquery yields NULL, so
      // osoba_print is cleared while time_print is still set.
      this.SqlSetCommand(" UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :idd ");
      this.SqlAddParameter("idd", this.TKlient[0]);
      this.SqlOpenDml();
      // The MR01 grid is refreshed only when a non-empty MR01.id is stored.
      this._id = this.GetVar("MR01.id");
      if (!this.IsEmpty(this._id))
        this.GridRefresh("MR01", this._id);
    }
  }
}
