/*
 * Prepares a VAT purchase register report before printing. It loads the distinct rate columns of
 * the registers matching arej_vat into the "STAW" view, checks one matching declaration with
 * iksys.validate_vat and warns if the result is not "0". Unset option flags default to false, the
 * period text is built from aprrmm, and the page orientation is chosen. Blocks 90 to 92 run setup,
 * header and footer, then every running total is reset before "t1" is sorted with a cumulation
 * table.
 */
#pragma warning disable 109
 #pragma warning disable 162
 #pragma warning disable 219
#pragma warning disable 612

namespace QualaTro.Report.F1.RejVatZ
{

    using Algor;

    public partial class REJVATZAKUPOLD : ReportBase
    {
        public void A00()
        {
            // DISTINCT ON keeps one row per rate key, which is the rate code plus p.zs (a null zs
            // counts as empty). The outer select reorders those rows by kolum, because DISTINCT ON
            // fixes its own ordering.
            s11 = @"
            		select * from (
            			select distinct on (s.st_vat||COALESCE(p.zs,'')) p.kolum ,s.st_vat||COALESCE(p.zs,''),s.st_vat_n from ks_dekvat d
            			left join ks_dekvat_poz p on d.id=p.id_ks_dekvat
            			left join sl_vat s on p.id_sl_vat=s.id
            			where d.rej_vat like :aw
            		   ) a
            		order by a.kolum
            	";
            asd = arej_vat;
            SqlSetCommand(s11);
            SqlAddParameter( "aw",  asd);

            SqlOpenQuery(0);
            DTVSqlLoad("STAW", 0);
            // r is the number of distinct rate columns found.
            r = DTVCount("STAW");
            // The check runs on just one matching declaration because of limit 1, using the same
            // pattern asd.
            SqlSetCommand( "select iksys.validate_vat(id) from ks_dekvat where  rej_vat like :aw  limit 1 ");
            SqlAddParameter( "aw",  asd);

            SqlOpenQuery(31);

            VAL = (object[])ReadSelect(31);

            // Any result other than "0" is shown as the faulty column.
            if (ToString(VAL[0]) != "0")
            {

                ShowM(("UWAGA !!! \nWystępuje błąd w deklaracji w kolumnie:" + ToString(VAL[0])), "Komunikat", 0, 2);
            }

            // Empty flags become false so that the boolean tests below never see an empty value.
            if (IsEmpty(synt))
            {

                synt = false;
            }

            if (IsEmpty(zovat))
            {

                zovat = false;
            }

            if (IsEmpty(kont))
            {

                kont = false;
            }

            if (IsEmpty(n_v))
            {

                n_v = false;
            }

            if (IsEmpty(rozr))
            {

                rozr = false;
            }

            if (IsEmpty(orient))
            {

                orient = false;
            }
            margines = 0;
            // Six characters means one year-month value: the year is at 0–3 and the month at 4–5.
            if (Length(aprrmm) == 6)
            {

                _r = ToInt(Substring(aprrmm, 0, 4));

                _m = ToInt(Substring(aprrmm, 4, 2));

                zakres = "m-c " + MiesiacRok(_m, _r);
            }
            else
            {

                // Thirteen characters means two year-month values separated by one character, with
                // the second starting at index 7. A range also widens the margin to 15.
                if (Length(aprrmm) == 13)
                {

                    _r = ToInt(Substring(aprrmm, 0, 4));

                    _m = ToInt(Substring(aprrmm, 4, 2));

                    zakres = "za okres od " + MiesiacRok(_m, _r);

                    _r = ToInt(Substring(aprrmm, 7, 4));

                    _m = ToInt(Substring(aprrmm, 11, 2));

                    zakres = zakres + " do " + MiesiacRok(_m, _r);

                    margines = 15;
                }
                else
                {
                    // Any other length falls back to mcKal and rokKal.
                    zakres = "m-c " + MiesiacRok((int)mcKal, (int)rokKal);
                }
            }

            if (orient)
            {

                A96();
            }
            else
            {

                A95();
            }

            if (orient)
            {

                or = 1;
            }
            else
            {
                // Without orient, rozr or n_v alone selects orientation 1.
                or = (rozr == true || n_v == true ? 1 : 0);
            }

            if (or == 1)
            {

                Orientacja(1);
            }
            else
            {

                Orientacja(2);
            }

            kumul1 = 5;

            kumul2 = 0;

            kum_1 = 46;

            kum_2 = 16;

            RunAlgor(raportShort, 90);

            ts = (object[])Tabl(0m, 0m);

            tr = (object[])Tabl(0m, 0m);

            konto_old = "";

            // selekcja is true only while header block 91 runs.
            selekcja = true;

            Header(raportShort, 91);

            selekcja = false;

            Footer(raportShort, 92);

            // Numeric totals restart at 0, and their text forms restart at "0".
            kw_vat = 0;

            kwota = 0;

            k_vat = 0;

            netto = 0;

            vat = 0;

            netto_1 = 0;

            vat_1 = 0;

            n_netto = "0";

            v_vat = "0";

            n_netto_1 = "0";

            v_vat_1 = "0";

            n_zwoln = "0";

            v_zwoln = "0";

            n_zero = "0";

            v_zero = "0";

            n_zero_e = "0";

            v_zero_e = "0";

            n_nd = "0";

            v_nd = "0";

            s_zero = 0;

            s_zero_e = 0;

            s_zwoln = 0;

            s_nd = 0;

            licz = 0;

            f = true;

            b = true;

            m = false;

            z = true;

            il_fak = 0;

            saldo_faktury = 0;

            TOrder = (object[])Tabl(0);

            // The cumulation table is sized kumul1 by kumul2, which is 5 by 0 here.
            TKumul = Tabl(kumul1, kumul2);

            SqlSorti("t1", TOrder, TKumul);
        }
    }
}
