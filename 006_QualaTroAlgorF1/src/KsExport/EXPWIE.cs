/*
 * Exports one month's accounting turnover to a semicolon-separated CSV file. A00 first reads a
 * firm id and asks the user to confirm the period. It then looks up the export folder for the
 * algorithm chosen in the toolbar combo box and stops if that path is empty. Only after a
 * confirming answer does it run one large PostgreSQL UNION query over cash reports, postings,
 * sales, ks_faz and ks_velsavik documents for rokKal/mcKal. Each result row is written as a text
 * line, and the text is saved under a name built from the month, year and firm id.
 */
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.KsExport
{
    /// <summary>
    /// Relies on AlgorBase for query slots (SqlSetCommand, SqlOpenQuery, ReadSelect, SqlRead), the
    /// text buffer (TxtOpen, TxtWriteLn, TxtSave), message boxes, progress display and the period
    /// values rokKal and mcKal.
    /// </summary>
    public class EXPWIE : AlgorBase
    {
        /// <summary>
        /// Runs the whole export in one pass. Query slot 0 serves two single-row lookups, one after
        /// the other, and slot 1 streams the main result. The confirmation answer is collected
        /// before the path check but acted on after it, so a missing path stops the export whatever
        /// the user answered.
        /// </summary>
        public void A00()
        {
            // The first column of the row read from iksys.v_firma becomes the last part of the
            // output file name. The SQL rows carry their own firm id from iksys.nf_cnf, which is a
            // different source.
            SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
            SqlOpenQuery(0);
            // Only element 0 of this array is used later, in the file name.
            TFirma = (object[])ReadSelect(0);

            // Month is left-padded to two digits so the prompt shows the period as year-month, for
            // example mcKal 3 gives "03" after the year.
            opis = "Czy wykonać eksport obrotów za okres: " + rokKal + "-" + PadLeft(ToString(mcKal), 2, "0") + " ?";
            // The answer is kept in k and checked only after the path lookup. The export body runs
            // only when it equals 6.
            k = ShowM(opis, "Księgowość", 4, 1);
            
            // The id of the algorithm selected in the KF10I toolbar combo picks which ks_excel_imp
            // row supplies the target folder.
            id_alg = GetToolStripValue("KF10I", "KF10I_combo");
            // Reuses slot 0, which the firm lookup no longer needs because its value is already
            // stored in TFirma.
            SqlSetCommand(" SELECT path FROM ks_excel_imp WHERE id=:alg ", 0);
            // Bound as long to match the id column type in the :alg placeholder.
            SqlAddParameterT<long>("alg", id_alg);
            SqlOpenQuery(0);
            // Element 0 holds the path column and is passed as the folder to TxtSave at the end.
            TAlgorytm = (object[])ReadSelect(0);

            // An empty path aborts before any progress display or query. The file would have
            // nowhere to go, and the user is told the export was stopped.
            if (IsEmpty(TAlgorytm[0]))
            {
                ShowM("Brak deklaracji ścieżki eksportu !!! Eksport zatrzymany.", "Księgowość", 0, 2);
                return;
            }
            
            // File name pattern is OBROTY-MM-year-firm. For example, month 3 and firm id 7 give
            // "OBROTY-03-" + rokKal + "-7". The extension is added separately by TxtSave.
            plik = "OBROTY-" + PadLeft(ToString(mcKal), 2, "0") + "-" + rokKal + "-" + ToString(TFirma[0]);
            
            // Without the confirming answer the method simply ends. No message is shown and no
            // file is written.
            if (k == 6)
            {
                // Progress display is started here and stopped only after the file is saved.
                ProgressStart();
                s1 = @"
            SELECT
            	null::bigint as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	kas.id as id_ks_kasa,
            	poz.id as id_ks_kasa_poz,
            	'F' as warix,
            	sl.kods as zb_sd,
            	kas.nr_rap as zb_nd,
            	poz.pozrap as zb_lp,
            	case when trim(sd.sd)='KPZ' then 'KP'
            		else (case when trim(sd.sd)='KWZ' then 'KW' else sd.sd end) end as sdowo,
            	case when trim(sd.sd)='KPZ' then poz.ndowo+50000
            		else (case when trim(sd.sd)='KWZ' then poz.ndowo+50000 else poz.ndowo end) end as ndowo,
            	poz.pozyc as pozyc,
            	poz.lporz as lporz,
            	0 as opera,
            	poz.konto as konto,
            	poz.nr_dowodu as nrfak,
            	poz.kwota as kwota,
            	poz.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	poz.d_dowodu::date as datad,
            	null::date as termp,
            	null::date as datav,
            	poz.opis as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	poz.osoba as osoba,
            	dz_op::int2,
            	null as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	poz.rok_kal as rok_kal,
            	poz.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1  )
            
            FROM ks_kasa_poz poz
            
            JOIN ks_kasa kas ON kas.id=poz.id_ks_kasa
            JOIN sl_kasa sl ON sl.id=kas.id_sl_kasa
            JOIN sl_sd sd ON sd.id=poz.id_sl_sd
            LEFT JOIN kontr_perso kperso ON poz.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE poz.rok_kal=:_rok_kal AND poz.mc_kal=:_mc_kal
            

            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	gl.id as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'C' as warix,
            	sl.kods as zb_sd,
            	gl.nr_rap as zb_nd,
            	0 as zb_lp,
            	'' as sdowo,
            	0 as ndowo,
            	0 as pozyc,
            	gl.pozrap  as lporz,
            	0 as opera,
            	null as konto,
            	null as nrfak,
            	gl.kwota as kwota,
            	null as nrktr,
            	null as ident,
            	null::date as datad,
            	null::date as termp,
            	null::date as datav,
            	null as opisd,
            	null as zkosz,
            	'3' as zamkn,
            	gl.osoba as osoba,
            	null::int2 as znak2,
            	null::date as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	gl.rok_kal as rok_kal,
            	gl.mc_kal as mc_kal,
            	null as nr_kontr,
            	null as nip,
            	null as skrot,
            	null as nazwa1,
            	null as nazwa2,
            	null as nazwa3,
            	null as miejsce,
            	null as ulica,
            	null as kod,
            	null as poczta,
            	(select idfirm from iksys.nf_cnf  order by id desc limit 1 )
            
            FROM ks_kasa gl
            
            LEFT JOIN sl_kasa sl ON sl.id=gl.id_sl_kasa
            
            WHERE gl.rok_kal=:_rok_kal AND gl.mc_kal=:_mc_kal

            
            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	kas.id as id_ks_kasa,
            	poz.id as id_ks_kasa_poz,
            	'O' as warix,
            	sl.kods as zb_sd,
            	kas.nr_rap as zb_nd,
            	poz.pozrap as zb_lp,
            	case when trim(sd.sd)='KPZ' then 'KP'
            		else (case when trim(sd.sd)='KWZ' then 'KW' else sd.sd end) end as sdowo,
            	case when trim(sd.sd)='KPZ' then poz.ndowo+50000
            		else (case when trim(sd.sd)='KWZ' then poz.ndowo+50000 else poz.ndowo end) end as ndowo,
            	poz.pozyc as pozyc,
            	dek.lporz  as lporz,
            	dek.opera as opera,
            	dek.konto as konto,
            	poz.nr_dowodu as nrfak,
            	poz.kwota as kwota,
            	poz.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	dek.d_dowodu as datad,
            	dek.term_p as termp,
            	dek.d_vat as datav,
            	poz.opis as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	poz.osoba as osoba,
            	dz_op::int2 as znak2,
            	null::date as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	dek.rok_kal as rok_kal,
            	dek.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1  )
            
            FROM ks_dekret dek
            
            JOIN ks_kasa_poz poz ON poz.id=dek.id_ks_kasa_poz
            JOIN ks_kasa kas ON kas.id=poz.id_ks_kasa
            JOIN sl_kasa sl ON sl.id=kas.id_sl_kasa
            JOIN sl_sd sd ON sd.id=poz.id_sl_sd
            LEFT JOIN kontr_perso kperso ON poz.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE poz.rok_kal=:_rok_kal AND poz.mc_kal=:_mc_kal

            
            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	sp.id as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'D' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	sp.ndowo as ndowo,
            	0 as pozyc,
            	sp.lporz as lporz,
            	0 as opera,
            	null as konto,
            	sp.nr_dowodu as nrfak,
            	0 as kwota,
            	sp.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	sp.d_dowodu as datad,
            	sp.term_p as termp,
            	sp.d_vat as datav,
            	null as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	sp.osoba_add as osoba,
            	null::int2 as znak2,
            	sp.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	sp.rok_kal as rok_kal,
            	sp.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1 )
            
            FROM mg_sprzedaz sp
            
            JOIN sl_sd sd ON sd.id=sp.id_sl_sd
            LEFT JOIN kontr_perso kperso ON sp.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE sp.rok_kal=:_rok_kal AND sp.mc_kal=:_mc_kal AND sp.ndowo is not null

            
            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	sp.id as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'O' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	sp.ndowo as ndowo,
            	0 as pozyc,
            	dek.lporz as lporz,
            	dek.opera as opera,
            	dek.konto as konto,
            	dek.nr_dowodu as nrfak,
            	dek.kwota as kwota,
            	dek.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	dek.d_dowodu as datad,
            	dek.term_p as termp,
            	dek.d_vat as datav,
            	dek.opis as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	dek.osoba as osoba,
            	null as znak2,
            	dek.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	dek.rok_kal as rok_kal,
            	dek.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1  )
            
            FROM ks_dekret dek
            
            JOIN mg_sprzedaz sp on sp.id=dek.id_mg_sprzedaz
            JOIN sl_sd sd ON sd.id=sp.id_sl_sd
            LEFT JOIN kontr_perso kperso ON dek.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE sp.rok_kal=:_rok_kal AND sp.mc_kal=:_mc_kal

            
            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	faz.id as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'D' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	faz.ndowo as ndowo,
            	0 as pozyc,
            	faz.lporz  as lporz,
            	0 as opera,
            	null as konto,
            	faz.nr_dowodu as nrfak,
            	0 as kwota,
            	faz.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	faz.d_dowodu as datad,
            	faz.term_p as termp,
            	faz.d_vat as datav,
            	null as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	faz.osoba as osoba,
            	null as znak2,
            	faz.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	faz.rok_kal as rok_kal,
            	faz.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1 )
            
            FROM ks_faz faz
            
            JOIN sl_sd sd ON sd.id=faz.id_sl_sd
            LEFT JOIN kontr_perso kperso ON faz.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE faz.rok_kal=:_rok_kal AND faz.mc_kal=:_mc_kal AND faz.ndowo is not null

            
            UNION

            
            SELECT
            	null::bigint as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	faz.id as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'O' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	faz.ndowo as ndowo,
            	0 as pozyc,
            	dek.lporz as lporz,
            	dek.opera as opera,
            	dek.konto as konto,
            	dek.nr_dowodu as nrfak,
            	dek.kwota as kwota,
            	dek.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	dek.d_dowodu as datad,
            	dek.term_p as termp,
            	dek.d_vat as datav,
            	dek.opis as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	dek.osoba as osoba,
            	null as znak2,
            	dek.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	dek.rok_kal as rok_kal,
            	dek.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1  )
            
            FROM ks_dekret dek

            JOIN ks_faz faz on faz.id=dek.id_ks_faz
            JOIN sl_sd sd ON sd.id=faz.id_sl_sd
            LEFT JOIN kontr_perso kperso ON dek.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE faz.rok_kal=:_rok_kal AND faz.mc_kal=:_mc_kal
            
            
            UNION
            
            
            SELECT
            	velsavik.id as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'D' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	velsavik.ndowo as ndowo,
            	0 as pozyc,
            	velsavik.lporz as lporz,
            	0 as opera,
            	null as konto,
            	velsavik.nr_dowodu as nrfak,
            	0 as kwota,
            	velsavik.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	velsavik.d_dowodu as datad,
            	velsavik.term_p as termp,
            	velsavik.d_vat as datav,
            	null as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	velsavik.osoba as osoba,
            	null as znak2,
            	velsavik.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	velsavik.rok_kal as rok_kal,
            	velsavik.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1 )
            
            FROM ks_velsavik velsavik
            
            JOIN sl_sd sd ON sd.id=velsavik.id_sl_sd
            LEFT JOIN kontr_perso kperso ON velsavik.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE velsavik.rok_kal=:_rok_kal AND velsavik.mc_kal=:_mc_kal AND velsavik.ndowo is not null
            
            
            UNION
            
            
            SELECT
            	velsavik.id as id_ks_velsavik,
            	null::bigint as id_mg_sprzedaz,
            	null::bigint as id_ks_faz,
            	null::bigint as id_ks_kasa,
            	null::bigint as id_ks_kasa_poz,
            	'O' as warix,
            	null as zb_sd,
            	0 as zb_nd,
            	0 as zb_lp,
            	sd.sd as sdowo,
            	velsavik.ndowo as ndowo,
            	0 as pozyc,
            	dek.lporz as lporz,
            	dek.opera as opera,
            	dek.konto as konto,
            	dek.nr_dowodu as nrfak,
            	dek.kwota as kwota,
            	dek.zlepr as nrktr,
            	COALESCE(kontr.nip, perso.nip) as ident,
            	dek.d_dowodu as datad,
            	dek.term_p as termp,
            	dek.d_vat as datav,
            	dek.opis as opisd,
            	'T' as zkosz,
            	'3' as zamkn,
            	dek.osoba as osoba,
            	null as znak2,
            	dek.d_sprzedazy as datas,
            	0 as nr_tabeli,
            	0 as kurs,
            	dek.rok_kal as rok_kal,
            	dek.mc_kal as mc_kal,
            	kontr.nr_kontr,
            	kontr.nip,
            	kontr.skrot,
            	kontr.nazwa1,
            	kontr.nazwa2,
            	kontr.nazwa3,
            	kontr.miejsce,
            	kontr.ulica,
            	kontr.kod,
            	kontr.poczta,
            	(select idfirm from iksys.nf_cnf order by id desc limit 1  )
            
            FROM ks_dekret dek

            JOIN ks_velsavik velsavik on velsavik.id=dek.id_ks_velsavik
            JOIN sl_sd sd ON sd.id=dek.id_sl_sd
            LEFT JOIN kontr_perso kperso ON dek.id_kontr_perso = kperso.id
            LEFT JOIN kontr kontr ON kperso.id_kontr = kontr.id
            LEFT JOIN ka_perso perso ON kperso.id_perso = perso.id
            
            WHERE velsavik.rok_kal=:_rok_kal AND velsavik.mc_kal=:_mc_kal
            
            ORDER BY zb_sd, zb_nd,zb_lp,ndowo
                  ";
            
                // The whole UNION text is set as one command, so both named parameters below must
                // cover every :_rok_kal and :_mc_kal occurrence in all nine branches.
                SqlSetCommand(s1);
                // Same year value is reused by each branch's period filter. There is no per-branch
                // parameter.
                SqlAddParameter("_rok_kal", rokKal);
                SqlAddParameter("_mc_kal", mcKal);
                
                // Opened in slot 1 so the rows can be read one at a time by SqlRead below.
                SqlOpenQuery(1);
                // Starts the text buffer that TxtWriteLn appends to and TxtSave finally writes
                // out. No header line is written, so the file holds data rows only.
                TxtOpen();
                
                // Declared dynamic so each row can be indexed positionally without a fixed element
                // type.
                dynamic TDane;
                // Loops until SqlRead reports no more rows. An empty period still leads on to
                // TxtSave and the completion message.
                while (SqlRead(1, out TDane))
                {
                    // Writes the 43 columns, indexes 0 to 42, joined by semicolons in query order,
                    // with no quoting. Adding or removing a column therefore means changing every
                    // UNION branch and this expression together, or the fields will shift.
                    TxtWriteLn(
                        TDane[0]+";"+
                        TDane[1]+";"+
                        TDane[2]+";"+
                        TDane[3]+";"+
                        TDane[4]+";"+
                        TDane[5]+";"+
                        TDane[6]+";"+
                        TDane[7]+";"+
                        TDane[8]+";"+
                        TDane[9]+";"+
                        TDane[10]+";"+
                        TDane[11]+";"+
                        TDane[12]+";"+
                        TDane[13]+";"+
                        TDane[14]+";"+
                        TDane[15]+";"+
                        TDane[16]+";"+
                        TDane[17]+";"+
                        TDane[18]+";"+
                        TDane[19]+";"+
                        TDane[20]+";"+
                        TDane[21]+";"+
                        TDane[22]+";"+
                        TDane[23]+";"+
                        TDane[24]+";"+
                        TDane[25]+";"+
                        TDane[26]+";"+
                        TDane[27]+";"+
                        TDane[28]+";"+
                        TDane[29]+";"+
                        TDane[30]+";"+
                        TDane[31]+";"+
                        TDane[32]+";"+
                        TDane[33]+";"+
                        TDane[34]+";"+
                        TDane[35]+";"+
                        TDane[36]+";"+
                        TDane[37]+";"+
                        TDane[38]+";"+
                        TDane[39]+";"+
                        TDane[40]+";"+
                        TDane[41]+";"+
                        TDane[42]
                        );
                }

                // Saves the buffered lines to the folder from ks_excel_imp with the OBROTY name
                // and the csv extension.
                TxtSave(0, TAlgorytm[0], plik, "csv", 5);

                
                // Reached only after the save call has returned, so the progress display stays on
                // for the whole query, write and save.
                ProgressStop();
                // Confirms completion to the user. The message does not report the row count or
                // the file name.
                ShowM("Eksport zakończony.", "Księgowość", 0, 0);
            }
        }
    }
}
