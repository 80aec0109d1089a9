/*
 * Imports accounting documents from a DBF file for the current calendar period into ks_velsavik
 * headers and ks_dekret postings. A00 loads the file into the "DBF" view, asks for the source
 * document symbol to pick rows and the target symbol to file them under, and can delete an earlier
 * import first. It then walks the rows in file order. Each R or D row opens a new header, and
 * every later matching row becomes a numbered posting of that header. The wzornik trigger on
 * ks_dekret is off for the loop, and the month status is recalculated afterwards.
 */
namespace   QualaTro.Algor.F1.KsDbf
{
public partial class DBFFOXPRO : AlgorBase
{
    public  void A00()
    {
        // Period key from the calendar year and month, e.g. rokKal 2024 and mcKal 3 give "24" +
        // "03" = "2403".
        rmc = Substring(ToString(rokKal), 2, 2) + PadLeft(ToString(mcKal), 2, "0");
        n = DbfToDtv("", "DBF", 20, 10, "", rmc, "sdowo,ndowo,warix,lporz", "");
        // A result of 0 means nothing was loaded, so the import stops before asking the user
        // anything.
        if (n == 0)
        {
            ShowM("Plik nie został otworzony", "Import", 0);
            return;
        }
        

        sd = "";
        sd_new = "";
        sd = MyInputBox("TextBox", "Wprowadź symbol dowodu:", sd, "");

        // Both the Cancel answer and an empty entry end the import.
        if (sd == "Cancel" || IsEmpty(sd))
        {
            return;
        }

        sd_new = sd;

        // The combo lists every distinct symbol from sl_sd, but the year check comes in the next
        // query.
        sd_new = MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", sd_new, " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v");

        if (sd_new == "Cancel" || IsEmpty(sd_new))
        {
            return;
        }

        SqlSetCommand(" SELECT id, koszty FROM sl_sd WHERE sd =:sdowo AND rok=:_r ", 0);

        SqlAddParameterT<string>("sdowo", sd_new);

        SqlAddParameter("_r", rok);
        SqlOpenQuery(0, null);
        // TSdId[0] is the symbol id and TSdId[1] its koszty value; both are copied into each new
        // header.
        TSdId = ReadSelect(0);
        if (!IsSelect)
        {
            ShowM("Brak symbolu dowodu w bieżącym roku", "Import", 0);
            return;
        }

        ProgressStart();

        opis = "Czy kasować poprzednie wczytanie? " + sd_new;

        k = ShowM("Czy kasować poprzednie wczytanie?","Import Delphi",4);
        // Only answer code 6 runs the deletion of the previous import for this year, month, books
        // and symbol.
        if (k == 6)
        {

            SqlSetCommand(" SELECT modulf1.kasowanie(:_r::smallint, :_m::smallint, :_id_sd::bigint, :_k::smallint)", 0);

            SqlAddParameter("_r", rok);
            SqlAddParameter("_m", mc);            
            SqlAddParameter("_id_sd", TSdId[0]);
            SqlAddParameter("_k", ksiegi);
            SqlOpenDml();
        }

        // The trigger stays disabled only until the finally block below, which turns it back on
        // even if an insert fails.
        SqlSetCommand(" ALTER TABLE ks_dekret disable trigger wzornik ", 0);
        SqlOpenDml();
        try
        {

        r = DTVCount("DBF");
        if (r > 0)
        {
            for (int x = 1; x <= r; x++)
            {
                keyV = DTVReadKeyV("DBF", x);
                tab = DTVTabl("DBF", keyV);
                // Rows are matched on the symbol typed first, not on the new one.
                if (tab[6] == ToString(sd))
                {
                    // Six-digit dates get a century prefix, e.g. "240315" becomes "20240315".
                    if (Length(tab[16]) == 6)
                    {
                        tab[16] = "20" + tab[16];
                    }

                    if (Length(tab[16]) == 8)
                    {
                        // tab[17] holds a day count that is replaced by the computed due date; an
                        // empty count adds 0 days.
                        SqlSetCommand(" select (:_d::date + coalesce(:inter::smallint,0) * interval '1 day')::date ", 0);
                        SqlAddParameter("_d", tab[16]);
                        SqlAddParameter("inter", ToInt(tab[17]));
                        SqlOpenQuery(0, null);
                        Tmp = ReadSelect(0);
                        tab[17] = Tmp[0];
                    }
                    else
                    {
                        tab[17]="";
                    }

                    // A six-digit VAT date is prefixed; any other length, including eight digits,
                    // is cleared.
                    if (Length(tab[18]) == 6)
                    {
                        tab[18] = "20" + tab[18];
                    }
                    else
                    {
                        tab[18] = "";
                    }

// R and D rows start a document; all other matching rows are treated as its postings.
if(tab[2]=="R" || tab[2]=="D") {
					SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ", 0);
					SqlOpenQuery(0, null);
					TVelsavikId = ReadSelect(0);

					// Both values are reset per document, so a document with no matching
					// contractor stores nulls.
					id_kontr = NULL;
					zlepr = NULL;

					// The tax number is matched with dashes removed, or the raw value is matched
					// against the contractor number.
					sk = @"
                              select kp.id
                              from kontr k
                              join kontr_perso kp on k.id = kp.id_kontr and (k.nip=replace(:nip,'-','') OR k.nr_kontr = :nip)
                           ";

					SqlSetCommand(sk);

					SqlAddParameter("nip", tab[15]);

					SqlOpenQuery(0, null);
					TKontr = ReadSelect(0);			

                    if (IsSelect)
                    {
                        id_kontr = TKontr[0];
                        zlepr = "K";
                    }


// New headers get status 2, lporz 0 and the first row returned from ks_oddzial.
s1 =
						@"
                              INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
                              term_p, d_vat, koszty, status, lporz, id_ks_oddzial, nr_dowodu, opis, id_kontr_perso, zlepr, ndowo)
                              VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat::date, :dat_t::date, :dat_v::date, :kos,2, 0,
                              (SELECT id from ks_oddzial LIMIT 1),:nrdow, :opis, :id_ko, :zlp, :ndow)
            
                           ";

					SqlSetCommand(s1);


						SqlAddParameter("iddow",TVelsavikId[0]);        
						SqlAddParameter("_k", ksiegi);
						SqlAddParameter("_r", rok);
						SqlAddParameter("_m", mc);
                        SqlAddParameter("_rk", rokKal);
                        SqlAddParameter("_mk", mcKal); 
                        SqlAddParameter("idsd",TSdId[0]);
                        SqlAddParameterT<string>("dat_t",tab[17]);             
                        SqlAddParameterT<string>("dat_v",tab[18]);
                        SqlAddParameter("dat",tab[16]);
                        SqlAddParameter("kos",TSdId[1]);
                        SqlAddParameter("nrdow",tab[12]);					
					    SqlAddParameter("opis",tab[19]);
                        SqlAddParameterT<long>("id_ko", id_kontr);
                        SqlAddParameterT<string>("zlp", zlepr);
                        SqlAddParameter("ndow",tab[7]);

                    SqlOpenDml();
                                           
                    // Posting numbers restart at 1 for each document.
                    lp=1;

}
else
{

// Postings use the id and contractor values of the most recent header row above them in the file.
s2 = @"
                              INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
                              d_vat, nr_dowodu, opis, mc, id_kontr_perso, zlepr)
                              VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat_t, :dat_v, :nr_velsavik, :op, :m, :id_ko, :zlp)
                              ";
SqlSetCommand(s2);
SqlAddParameter("iddow",TVelsavikId[0]);
SqlAddParameter("_lp",lp);
SqlAddParameter("oper",tab[10]);
SqlAddParameter("_r",rok);
SqlAddParameter("_k",ksiegi);
SqlAddParameter("kon",tab[11]);
SqlAddParameter("kwot",tab[13]);
SqlAddParameter("dat",tab[16]);
SqlAddParameterT<string>("dat_t",tab[17]);
SqlAddParameterT<string>("dat_v",tab[18]);
SqlAddParameter("nr_velsavik",tab[12]);
SqlAddParameter("op",tab[19]);			
SqlAddParameter("m",mc);
SqlAddParameterT<long>("id_ko", id_kontr);
SqlAddParameterT<string>("zlp", zlepr);

SqlOpenDml();
// Each posting takes the next number, e.g. the third line after a header gets lporz 3.
lp=lp+1;

 }
}

}

}

        }
        finally
        {
        SqlSetCommand(" ALTER TABLE ks_dekret enable trigger wzornik ", 0);
        SqlOpenDml();

        // Month status is recalculated whether the loop finished or failed.
        SqlSetCommand(" SELECT  modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ", 0);
        SqlAddParameter("_rok", rok);
        SqlAddParameter("_mc", mc);
        SqlAddParameter("_ksiegi", ksiegi);
        SqlOpenDml();


        ProgressStop();
        }
        // Reached only if the loop and the finally block completed without an exception.
        ShowM("Import zakończony", "Import", 0);

    }
}
}
