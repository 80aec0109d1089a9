/*
 * A00 reads the first row of iksys.v_firma1 and declares a PIT-11 document against the XSD file in
 * the folder returned by GetPath(0). It then registers that row's data as a non-natural-person
 * subject with a Polish address. Next it builds a filtered query over pl_pit11_2010 and calls A01
 * and then A02 for each returned row. Before the query runs, the pesel and korekta values and an
 * optional waliduj or save condition are substituted into its text.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.PlPit112010
{
    public partial class PIT11XML9 : AlgorBase
    {

        public void A00()
        {
            SqlSetCommand("SELECT coalesce(nazwa1,''),coalesce(nazwa2,''),miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kraj,wojewodztwo,powiat,gmina,kodpo,poczta,miejscowosc,nip,plfizycz FROM iksys.v_firma1 ");
            SqlOpenQuery(0);
            // TFirma is indexed in SELECT order, so 18 is nip, 10 is regon and 12 to 17 run from
            // wojewodztwo to miejscowosc.
            TFirma = ReadSelect(0);

            TPath = GetPath(0);
            sciezka = TPath + "PIT-11(17)_v1-1.xsd";

            DeklPit11(sciezka);


            DeklPodmiotOsNiefiz(1, 0,
                                      TFirma[18],              // nip
                                      TFirma[0] + " " + TFirma[1], // pelna nazwa
                                      TFirma[10]               // regon                              
                               );

            DeklPodmiotAdresPolski(1,                          // poz
                                  TFirma[12],              // wojewodztwo
                                  TFirma[13],              // powiat
                                  TFirma[14],              // gmina
                                  TFirma[3],               // ulica
                                  TFirma[4],               // nr domu
                                   "",                    // nr lokalu
                                  TFirma[17],              // miejscowosc
                                  TFirma[15],              // kod pocztowy
                                  TFirma[16]               // poczta
                                 );

            s1 = @"
                   select p.id,
                          p_1, p_2, p_3, p_4, p_5, p_6, p_7, p_8, p_9, p_10, p_11,p_12,p_13,p_14,p_15,p_16,p_17,p_18,p_19,p_20,
                          p_21,p_22,p_23,p_24,p_25,p_26,p_27,p_28,p_29,p_30, p_31,p_32,p_33,p_34,p_35::integer,p_36::decimal,p_37::decimal,p_38::decimal,p_39::decimal,p_40::decimal,
                          p_41::decimal,p_42::decimal,p_43::decimal,p_44::decimal,p_45::decimal,p_46::decimal,p_47::decimal,p_48::decimal,p_49::decimal,p_50::decimal, p_51::decimal,p_52::decimal,p_53::decimal,p_54::decimal,p_55::decimal,p_56::decimal,p_57::decimal,p_58::decimal,p_59::decimal,p_60::decimal,
                          p_61::decimal,p_62::decimal,p_63::decimal,p_64::decimal,p_65::decimal,p_66::decimal,p_67::decimal,p_68::decimal,p_69::decimal,p_70::decimal, p_71::decimal,p_72::decimal,p_73::decimal,p_74::decimal,p_75::decimal,p_76::decimal,p_77::decimal,p_78::decimal,p_79::decimal,p_80::decimal,
                          p_81::decimal,p_82::integer,p_83,p_84,p_85,p_86,p_87,p_88,null::character varying,              korekta,pesel,imie,nazwisko,kod_us,kod_kraj
                          from pl_pit11_2010 p
                    WHERE p.id is not null
                          and p.pesel ~ ':pesel'
                          and coalesce(p.korekta,0)= :korekta
                          and 9=9
                    order by kod_us,pesel
                  ";
            // The pesel value is used as a PostgreSQL regex pattern with its quotes doubled, so a
            // partial value matches every pesel that contains it.
            s1 = Replace(s1, ":pesel", Convert.ToString((object)pesel).Replace("'", "''"));
            // korekta is inserted as a quoted literal and compared with coalesce(p.korekta,0), so
            // rows with a null korekta match a value of 0.
            s1 = Replace(s1, ":korekta", "'" + Convert.ToString((object)korekta).Replace("'", "''") + "'");
            // Both flags replace the same 9=9 marker and each keeps 9=9 in its replacement; when
            // both are set only the validation condition is applied.
            if (waliduj) s1 = Replace(s1, "9=9", " coalesce(p.waliduj,false)<>true AND 9=9 ");
            else if (save) s1 = Replace(s1, "9=9", " coalesce(p.waliduj,false)=true and coalesce(p.save,false)<>true and 9=9 ");

            SqlSetCommand(s1);



            SqlOpenQuery(0);
            // These sentinel values are set so that the first row read normally counts as a change
            // in kod_us.
            kod_us = "><><";
            korekt = -1;
            dynamic rdr = null;
            while (SqlRead(out rdr))
            {
                // Reader columns are 0 for id, 1 to 88 for p_1 to p_88, 89 for the null column,
                // then korekta, pesel, imie, nazwisko and kod_us at 90 to 94.
                SetCursor(2, "Pit11", "Pracownik " + rdr[91] + " " + rdr[92] + " " + rdr[93], 2);

                // The query orders rows by kod_us and then pesel, so this branch fires once per
                // kod_us group. korekta is fixed by the filter, so it changes only on the first
                // row.
                if ((kod_us != rdr[94]) || (korekt != rdr[90])) // nowy US
                {
                    kod_us = rdr[94];
                    korekt = rdr[90];
                }

                A01();
                A02();

            } // while

            // Once every row has been processed, the cursor is reset and grid PA09A is refreshed.
            SetCursor(0);
            GridRefresh("PA09A");

        }



    }
}
