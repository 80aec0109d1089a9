/*
 * Generates a tax declaration, or a correction of one, for the configuration chosen in the
 * toolbar. A00 looks up that configuration and builds a confirmation message naming the type,
 * version and period. After confirmation it calls the database functions e_dopisz_selekcja and
 * then e_import for the chosen rows. The period normally comes from rokKal and mcKal, but
 * corrections of VAT-7 and JPK-V7 types take it from the master record. Afterwards the
 * E_DEKLARACJE grid and counters are refreshed, and any message from e_import is shown.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_GENERUJ_ADD : AlgorBase
    {
        public void A00()
        {
            // korekta is compared below as the text "true" or "false", and it decides between a
            // new declaration and a correction throughout.
            korekta = ReadCombo("CBEDEKLKOR");
            _k = ToInt(ksiegi);
            dynamic ps = GetToolStripValue("E_DEKLARACJE_GENERUJ", "E_DEKLARACJE_GENERUJ_procent");
            wersja = GetToolStripValue("E_DEKLARACJE_GENERUJ", "CB_E_DEKLARACJE_WERSJA");
            wersja = ToString(wersja);

            // Returns one row keyed by the configuration id held in wersja: the version column,
            // whether a spec row with typ danych 29 and a settlement period exists, whether the
            // type name matches the regex JPK, and the type name.
            SqlSetCommand("select wersja,(select exists (select 1 from e_deklaracje_conf_spec where okres_rozliczeniowy is not null and id_e_deklaracje_typy_danych=29 and id_e_deklaracje_conf=:_id)),t.nazwa~'JPK',t.nazwa " +
                " from e_deklaracje_conf c join e_deklaracje_typ t on t.id=c.id_e_deklaracje_typ where c.id=:_id");
            SqlAddParameterT<long>("_id", wersja); SqlOpenQuery();
            NW = (object[])ReadSelect(0);
            typ = NW[3];
            int rok = ToInt(rokKal);
            int mc = ToInt(mcKal);

            dynamic[] t = ReadFieldMaster(new string[] { "okres_rozliczeniowy_1", "okres_rozliczeniowy_2", "nazwa", "id" });
            if (korekta == "false")
            {
                rok = ToInt(rokKal);
                mc = ToInt(mcKal);
            }
            else if ((Contains(typ, "VAT-7") || Contains(typ, "JPK-V7M") || Contains(typ, "JPK-V7K")) && !IsEmpty(t[0]))
            {
                // Corrections of these VAT types reuse the period stored on the master record, but
                // only when its first field is filled.
                rok = ToInt(t[0]);
                mc = ToInt(t[1]);
            }
            // The wording follows the period kind: JPK types show month, year and books, types
            // with a periodic spec show month and year, and all others show only the year.
            if (NW[2])
            {
                sel = "select 'Czy zapisać <KORDEK> :typ_deklaracji wersja (_WER_) " + "\nza\n " + MiesiacRok(mc, rok) + " Księgi:" + ToString(_k) + "'";
            }
            else if (NW[1])
            {
                sel = "select 'Czy zapisać <KORDEK> :typ_deklaracji wersja (_WER_) za \n" + MiesiacRok(mc, rok) + "'";
            }
            else
            {
                sel = "select 'Czy zapisać <KORDEK> :typ_deklaracji wersja (_WER_) za \nrok :rokKal'";
            }
            if (typ == "JPK-KR" && ps == "R") sel = "select 'Czy zapisać <KORDEK> :typ_deklaracji wersja (_WER_) \n za cały rok :rokKal \n (miesiące od 1 do 12)'";
            // The type name is pasted into an SQL string literal, so its single quotes are doubled
            // to keep the literal closed.
            sel = Replace(sel, ":typ_deklaracji", Replace(ToString(typ), "'", "''"));

            SqlSetCommand(sel);
            SqlAddParameterT<string>("typ", typ);
            SqlAddParameterT<string>("wersja", wersja);
            SqlOpenQuery();
            KOM = (object[])ReadSelect(0);
            // _WER_ is filled with the version column from the configuration row, not with the id
            // held in wersja.
            KOM[0] = Replace(KOM[0], "_WER_", ToString(NW[0]));
            if (korekta == "false")
            {
                KOM[0] = Replace(KOM[0], "<KORDEK>", "deklaracje");
            }
            else
            {
                KOM[0] = Replace(KOM[0], "<KORDEK>", "korektę deklaracji");
            }
            // Generation goes ahead only if the dialog returns 6.
            k = ShowM(KOM[0], "Komunikat", 4, 1);
            if (k == 6)
            {
                st = GridSelRow("E_DEKLARACJE_GENERUJ");
                T = (object[])ReadFieldPanel(new string[] { "E_DEKLARACJE_GENERUJ", "id" });
                // With no grid selection, the id shown in the panel is used instead.
                if (IsEmpty(st)) st = ToString(T[0]);
                if (korekta == "true" && (Contains(typ, "VAT-7") || Contains(typ, "JPK-V7M") || Contains(typ, "JPK-V7K")))
                {
                    // A correction of a VAT type always targets the master record id, replacing
                    // any selection.
                    st = ToString(t[3]);
                }
                SqlSetCommand(@" select place.e_dopisz_selekcja(:wersja::text,:st::text,:rokKal_vat::text,:mcKal_vat::text,:ksiegi::text,:kor::boolean,:par::text) ");
                SqlAddParameterT<string>("wersja", wersja);
                SqlAddParameterT<string>("st", st);
                SqlAddParameterT<bool>("kor", korekta);
                SqlAddParameterT<string>("par", ps);
                SqlAddParameter("rokKal_vat", rok);
                SqlAddParameter("mcKal_vat", mc);
                SqlOpenQuery();
                KOM = (object[])ReadSelect(0);
                // Unlike the previous call, the period parameters here are named rokKal and mcKal
                // and are not set from rok and mc.
                SqlSetCommand(" select place.e_import(:id_e_deklaracje_conf::bigint,:kor::boolean, :rokKal::smallint, :mcKal::smallint ) ");
                SqlAddParameterT<string>("id_e_deklaracje_conf", wersja);
                SqlAddParameterT<bool>("kor", korekta);
                SqlOpenQuery();
                KOM = (object[])ReadSelect(0);

                GridRefresh("E_DEKLARACJE");
                RefreshCounters("E_DEKLARACJE");
                // The first column returned by e_import is shown only when it is not empty.
                if (!IsEmpty(KOM[0]))
                {
                    ShowM(KOM[0], "Komunikat", 0, 0);
                }
                // The KR01 form grid is refreshed as well, but only for VAT-7 types.
                if (Contains(typ, "VAT-7"))
                {
                    GridRefreshMyForm("KR01");
                    // execute KR01
                }
            }
        }
    }
}
