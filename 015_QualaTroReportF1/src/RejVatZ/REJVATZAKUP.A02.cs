/*
 * A02 prints a header section, then prints and clears the "SUM", "SUM=" and "ASUM" collections in
 * a fixed order. After that it may print an account listing. The listing is dropped with a message
 * when kont is set together with a ndowo or nip filter or with sort_kontr. Otherwise one query
 * joins the document-column-account view with the ks_dekvat entries listed for the current
 * database user. Each row's amount goes into one total chosen by VAT rate, zs and column parity,
 * and the row is printed and added to "KONTA".
 */
namespace QualaTro.Report.F1.RejVatZ
{
    using System.Linq;
    using QualaTro.Algor;
    using System.Windows.Forms;

    public partial class REJVATZAKUP : ReportBase
	{
		public void A02()
		{
            c = true; b = true; licz = 0; b = true;

            DruP("p18", "", symb, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            
            LineMove(-1, "p08");
            tp = Tabl(-1, -1, -1, -1, -1, -1, 1, 2, 3, 4, 5, 6, 7, -1, -1, 10, -1, 12);
            // "SUM" is sorted and printed before DTVSum reads it into "SUM=", and all three
            // collections are removed only after printing.
            DTVSort("SUM");
            DTVDru("SUM", "p08", "tp");
            DTVSum("SUM", "SUM=", "==");
             // Compared with the first table, this one turns on positions 14, 15 and 17 and turns
             // off position 16.
             tp = Tabl(-1, -1, -1, -1, -1, -1, 1, 2, 3, 4, 5, 6, 7, 8, 9, -1, 11, 12);
            DTVDru("SUM=", "p08", "tp");
            LineMove(-1, "p08");
            tp = Tabl(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 9, -1, -1, 12);
            DTVDru("ASUM", "p08", "tp");
            DTVRemove("SUM");
            DTVRemove("SUM=");
            DTVRemove("ASUM");
            if (kont)
            {
                if (!IsEmpty(ndowo) || !IsEmpty(nip) || sort_kontr)
                {
                    ShowM("Wykaz kont dostępny tylko dla pełnego rejestru", "Komunikat",0,2);
                    kont = false;
                }
            }
            if (kont)
            {
                LineMove(-1, "p11");
                DruP("p11", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                // The select list is read by index below: 0 is the padded symbol, 1 to 30 are k_1
                // to k_30, 31 is _konto, 33 is st_vat, 34 is kol, 35 is kol mod 2 and 40 is zs, or
                // '' when there is no match.
                s7 = @"
            		select * from (
            				select rpad(sdowo,5,' '),
            				k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            				k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            				k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            				_konto ,kw,s.st_vat,kol,mod(kol,2),
            				rr::text||lpad(mm::text,2,'0')::varchar as prrmm,
            				rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,sdowo,r.rej_vat,
            				coalesce(d.zs,'')
            			     from rejvatz.v_dowod_s_kolumn_konto r
            			     left join
            				( select distinct on (dek.rej_vat,p.kolum) p.kolum,p.id_sl_vat,dek.rej_vat,zs
            				  from  ks_dekvat dek
            				  left join ks_dekvat_poz p on p.id_ks_dekvat=dek.id
            				  where p.rej_vat='Z' and p.kolum is not null
            				  and dek.id=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])
            				) d on r.kol=d.kolum and r.rej_vat=d.rej_vat
            				left join sl_vat s on d.id_sl_vat=s.id
            			) b
            		";
                s17 = " WHERE b.sdowo=:symb ";
                s27 = " order by _konto DESC ";
                if (WarSelekt != "")
                    s17 = Replace(s17, "WHERE", "WHERE " + WarSelekt + " AND ");
                if (zovat)
                    s7 = Replace(s7, "from rejvatz.v_dowod_s_kolumn_konto", "from rejvatz.v_dowod_s_kolumn_konto_zovat");
                this.SqlSetCommand(s7 + s17 + s27);
                SqlAddParameter("symb", symbol);
                this.SqlOpenQuery(7);
                dynamic row;
                while (this.SqlRead(7, out row))
                {
                    // The value of kol picks the matching k_ column, so kol 5 reads row[5], which
                    // holds k_5.
                    pl = row[34];
                    if (row[40] != "3" && row[33] == "ZW")
                        s_zwoln = row[pl];
                    else if (row[40] == "3" || row[33] == "nd")
                        s_nd = row[pl];
                    else if (row[40] == "3" || row[33] == "00")
                        s_zero = row[pl];
                    else if (row[40] == "3" || row[33] == "0E")
                        s_zero_e = row[pl];
                    else if (row[40] == "2" || row[40] == "T")
                    {
                        // Column 35 is kol mod 2. For example, kol 7 gives 1, which routes the
                        // amount to s_zero, and kol 8 gives 0, which routes it to s_zero_e.
                        if (row[35] != 0)
                            s_zero = row[pl];
                        else
                            s_zero_e = row[pl];
                    }
                    else if (row[35] != 0)
                         kwota = row[pl];
                    else
                         k_vat = row[pl];

                DruP("p09", row[0], row[31], "", "", "", "", row[33], kwota,  k_vat, s_zero,s_zero_e,s_zwoln, s_nd,"","","");
                DTVAdd("KONTA", row[31], row[33], kwota, k_vat, s_zero,s_zero_e, s_zwoln, s_nd);
                // Each row sets only one total, so all of them are zeroed here to keep a value
                // from carrying into the next row.
                kwota = 0;k_vat = 0;s_zwoln = 0; s_zero = 0;s_zero_e = 0;s_nd = 0;
                }
            }
		}
    }
}
