/*
 * Prints a "p03" line from the current row t, then, when koniec is set, reads the disability
 * entries of the person whose id is t[14] and prints one "p03" line per entry. It ends by storing
 * TablCopy(t) in t1.
 */
using QualaTro.Algor;
using System.Drawing.Printing;




namespace QualaTro.Report.H1.HrStatystyki
{
	public partial class HISNIEPELNO: ReportBase
	{

		public void A01 ()
        {

    // A truthy t[12] or t[13] prints as "T", otherwise the column is left blank.
    string zi = t[12] ? "T" : "";
    string gr = t[13] ? "T" : "";
    DruP ( "p03" 
           ,""
           ,""
           ,t[6]
           ,t[7]
           ,t[11]
           ,t[8]
           ,t[9]
           ,t[10]
           ,zi
           ,gr);


    // With no period end in koniec, only the row from t is printed.
    if (!IsEmpty(koniec))
    {
        // Columns 6 to 13 of each result row are opis, d_wpisu, grupa, d_od, d_do, stopien,
        // szczeg_n and skr_norma. An entry with no d_do is treated as ending 2099-12-31. The entry
        // is kept only if its end date is after the date built from koniec: for "2023-05", the
        // year 2023 and month 5 are passed to place.maxday, and its result is appended as the day.
        s2 = @"
                        select rpad(nazwisko,60,' ')||rpad(imie,60,' ')||rpad(nr_prac,10,' ')||d_wpisu as srt,
                   	 	       nr_prac,
                               nazwisko,
                               imie,
                               kod_ubezp,
                               etatc,
                   	 	       slpoz.opis,
                   	 	       d_wpisu,
                               d_od,
                               d_do,
                               stopien,
                               grupa,
                               szczeg_n,
                               skr_norma,
            			       grupa,
                               sub8
                   from kadry.statystyki(:_data::text)
                      	   x (id bigint, etatc text, etatn numeric, plec text, kategoria text, zawieszony text, d_start date, um_end date, nazwisko text, imie text, nr_prac text,
                              prac text, d_end date, dzial text, grupa_st text, kod_ubezp text, stanowisko text, id_umowy bigint, prdz2 text, grupa character varying(20), sub8 character varying(30))
            	  LEFT JOIN ka_niepelnosprawnosc np on np.id_ka_perso = x.id
            	  LEFT JOIN ka_slownik sl on sl.kods = 'RODZSW'
            	  LEFT JOIN ka_slownik_poz slpoz on slpoz.id_ka_slownik = sl.id and slpoz.kods = np.rodzaj
            	  where x.id = :_id and coalesce(np.d_do,'2099-12-31'::date) > (:_koniec||'-'||(place.maxday(substring(:_koniec,1,4)::smallint,substring(:_koniec,6,2)::smallint)))::date
            			";
        SqlSetCommand(s2);
        SqlAddParameter("_data", datastan);
        SqlAddParameter("_koniec", koniec);
        SqlAddParameter("_id", t[14]);
        
        SqlOpenQuery();
        dynamic qr;
        while (SqlRead(1, out qr))
        {
            // Same flag conversion as for t, applied to each database row.
            string zi1 = qr[12] ? "T" : "";
            string gr1 = qr[13] ? "T" : "";
            DruP("p03"
                , ""
                , ""
                , qr[6]
                , qr[7]
                , qr[11]
                , qr[8]
                , qr[9]
                , qr[10]
                , zi1
                , gr1);
        }
    }

   // Runs after all detail lines are printed, so t1 takes the copy of t as it was on entry.
   t1 = TablCopy (t);

        }
    }
}
