/*
 * Loads the contract-worker grid for the toolbar's year and ledger, optionally narrowed to
 * surnames starting with the toolbar text after that text passes through the database function
 * valid_regular.
 */
using QualaTro.Algor.F1;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KSZLEC_naz : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("KSZLEC", "KSZLEC_naz");
            SqlSetCommand(@" select valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", find);
            SqlOpenQuery();
            VAL = (object[])ReadSelect();
            // The pattern used below is the function's returned first column, not the raw toolbar
            // text.
            find = (VAL)[0];
            r = GetToolStripValue("KSZLEC", "KSZLEC_rok");
            k = ksiegi;
            wh = @" rok=:rok and ksiegi=:ksiegi ";
            // The year is quoted as text with single quotes doubled; the ledger is inserted
            // unquoted.
            wh = Replace(wh, @":rok", @"'" + Replace(ToString(r), @"'", @"''") + @"'");
            wh = Replace(wh, @":ksiegi", ToString(k));
            if (Length(find) > 0)
            {
                // The ~* operator matches case-insensitively from the start, so "kow" matches
                // "Kowalski".
                wh = wh + @" and nazwisko ~* '^" + Replace(find, @"'", @"''") + @"'";
            }
            wh = wh + @" and  where_oddzial(oddzial::text,':oddzial') ";
            fr = @" v_zleceniobiorcy  ";
            // Rows whose status is true get f_icolor 11; others get null.
            sel = @"   id,kpid,coalesce(nip,pride) as nip,pride,nazwisko,imie,pesel,status,poczta,kod_pocztowy,miejscowosc,ulica,nr_domu,nr_lokalu,rach,rok, case when status then 11 else null end as f_icolor";
            GridSelect(sel, fr, wh, "", "", "", "nazwisko,imie");
            GridFirstRec();
        }
    }
}
