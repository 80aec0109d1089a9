/*
 * Builds PIT-11 declarations for the current company. It reads the company record, sets up the
 * declaration and its filer section from it, then selects the matching pl_pit11_2013 rows and runs
 * A01 and A02 for each one. Columns of both queries are read by position, and SetCursor shows
 * progress until the loop ends.
 */
namespace QualaTro.Algor.P1.PlPit112011
{
    public partial class PIT11XML2011 : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand("SELECT coalesce(nazwa1,''),coalesce(nazwa2,''),miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kraj,wojewodztwo,powiat,gmina,kodpo,poczta,miejscowosc,regexp_replace(nip,'[^0-9]','','g') as nip,plfizycz FROM iksys.v_firma1 ");

            SqlOpenQuery();
            // TFirma is read by position: 0 and 1 are the coalesced names, 10 is regon and 18 the
            // digits-only NIP, so changing the SELECT list shifts these indices.
            TFirma = (object[])ReadSelect();
            if (idfirm == "LORRORIX")
            {
                SqlSetCommand(" set DateStyle to 'ISO,DMY'; ");
                SqlOpenDml();
            }

            TPath = GetPath();
            sciezka = TPath + "PIT-11(20)_v1-0E.xsd";
            DeklPit11();

            // SQL strips every non-digit from the NIP, so 123-456-78-90 becomes 1234567890. Both
            // names are coalesced to empty text, so the joined name is never null.
            DeklPodmiotOsNiefiz(1, 0, TFirma[18], TFirma[0] + " " + TFirma[1], TFirma[10]);


            #region wydruk
            s1 = @"
                   SELECT p.id,
            			p_1,  p_2,  p_3,  p_4::int2,  p_5,  p_6,  p_7,  p_8,  p_9,  p_10, p_11, p_12, p_13, p_14,
                        			p_15, p_16, p_17, p_18, p_19, p_20, p_21, p_22, p_23, coalesce(p_24,0) as p_24, p_25::decimal, p_26::decimal, p_27::decimal, p_28::decimal,
                        			p_29::decimal, p_30::decimal, p_31::decimal, p_32::decimal, p_33::decimal, p_34::decimal, p_35::decimal, p_36::decimal,
                        			p_37::decimal, p_38::decimal, p_39::decimal, p_40::decimal, p_41::decimal,
                        			p_42::decimal, p_43::decimal, p_44::decimal, p_45::decimal, p_46::decimal,
                        			p_47::decimal, p_48::decimal, p_49::decimal, p_50::decimal, p_51::decimal,
                        			p_52::decimal, p_53::decimal, p_54::decimal, p_55::decimal, p_56::decimal,
                        			p_57::decimal, p_58::decimal, p_59::decimal, p_60::decimal, p_61::decimal,
                        			p_62::decimal, p_63::decimal, p_64::decimal, p_65::decimal, p_66::decimal,
                        			p_67::decimal, p_68::decimal, p_69::decimal, p_70::decimal, p_71::decimal,
                        			p_72::int, p_73, p_74, p_75, p_76, p_77, null::character varying,
                        			korekta, pesel, imie, nazwisko, kod_us, kod_kraj
            
                    FROM pl_pit11_2013 p
            
                    WHERE p.id is not null
                          and p.pesel ~ E':pesel'
                          and coalesce(p.korekta,0)= :korekta
                          and 9=9
                    ORDER BY kod_us,pesel
                  ";
            // pesel is placed inside an E'' string used as a regex, so backslashes are doubled for
            // the escape-string syntax and single quotes are doubled to keep it inside the
            // literal.
            s1 = s1.Replace(":pesel", System.Convert.ToString(pesel).Replace("\\", "\\\\").Replace("'", "''"));
            // korekta must parse as an integer or Parse throws; "1" becomes 1.
            s1 = s1.Replace(":korekta", System.Int32.Parse(korekta, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The 9=9 marker is an anchor for extra conditions. With both flags set, only the
            // validation condition is applied.
            if (waliduj)
                s1 =
                    s1.Replace("9=9",
                               " coalesce(p.waliduj,false)<>true AND 9=9 ");
            else if (save)
                s1 =
                    s1.Replace("9=9",
                               " coalesce(p.waliduj,false)=true and coalesce(p.save,false)<>true and 9=9 ");

            SqlSetCommand(s1);

            #endregion
            SqlOpenQuery();
            // No row matches these sentinel values, so the first row always counts as a change of
            // tax office and correction.
            kod_us = "><><";
            korekt = -1;

            dynamic TPitRow1;
            while (SqlRead(out TPitRow1))
            {
                // Row indices follow the SELECT: id, p_1 to p_77, a null column, then korekta at
                // 79, pesel 80, imie 81, nazwisko 82 and kod_us 83.
                SetCursor(2, "Pit11", "Pracownik " + TPitRow1[80] + " " + TPitRow1[81] + " " + TPitRow1[82], 2);

                if (kod_us != TPitRow1[83] || korekt != TPitRow1[79])
                {
                    kod_us = TPitRow1[83];
                    korekt = TPitRow1[79];
                }
                A01();
                A02();
            }
            // Clear the progress cursor before refreshing the PA09B grid.
            SetCursor(0, "", "", 0);
            GridRefresh("PA09B");
        }
    }
}
