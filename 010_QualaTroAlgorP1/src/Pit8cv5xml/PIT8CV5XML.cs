    /*
     * Builds a PIT-8C declaration for the year read from the KS24B toolbar. It reads one company
     * row, starts the declaration from the PIT-8C(5) schema under GetPath(), and fills in the
     * declarant and its Polish address. It then loops over matching pl_pit8c_v5 rows, calling A01
     * whenever the office or correction group changes and A02 for every row.
     */
    using System.Linq;

    namespace QualaTro.Algor.P1.Pit8cv5xml
    {
        public partial class PIT8CV5XML : AlgorBase
        {
            public void A00()
            {

                    _rok = ToInt(GetToolStripValue("KS24B", "KS24B_rok"));
                    // Column positions in this select fix the TFirma indexes used below: 0-1
                    // names, 3-4 street and number, 10 regon, 12-17 province through town, 18 nip.
                    SqlSetCommand("SELECT coalesce(nazwa1,''),coalesce(nazwa2,''),miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kraj,wojewodztwo,powiat,gmina,kodpo,poczta,miejscowosc,nip,plfizycz FROM iksys.v_firma1 ");
                    SqlOpenQuery();
                    TFirma = (object[])ReadSelect(0);
                    TPath = GetPath();
                    sciezka = TPath + "PIT-8C(5)_v1-1E.xsd";
                    DeklPit8C(sciezka);
                    // Passes nip (18), both names joined by a space (0, 1) and regon (10).
                    this.DeklPodmiotOsNiefiz(1, 0, (TFirma[18]), (TFirma[0] + " " + TFirma[1]), (TFirma[10]));
                    DeklPodmiotAdresPolski(1, (TFirma[12]), (TFirma[13]), (TFirma[14]), (TFirma[3]), (TFirma[4]), "", (TFirma[17]), (TFirma[15]), (TFirma[16]));
                    s1 = @"
                  select *
                  from pl_pit8c_v5
                  WHERE rok= :_rok and nr_kontr ~ :nrkontr and coalesce(korekta,0)= :korekta and 9=9
                  order by kod_us, kod_kraj, nr_kontr
                  limit 500
               ";
                    // Correction is inlined as integer text, and coalesce makes a null correction
                    // match 0.
                    s1 = Replace(s1, ":korekta", ToInt(korekta).ToString());
                    // Both filters replace the same 9=9 marker and each keeps a fresh 9=9; with
                    // both flags set only the validation condition is applied.
                    if (waliduj) s1 = Replace(s1, "9=9", " coalesce(waliduj,false)<>true AND 9=9 ");
                    else if (save)
                        s1 = Replace(s1, "9=9", " coalesce(waliduj,false)=true and coalesce(save,false)<>true and 9=9 ");
                    SqlSetCommand(s1);
                    SqlAddParameter("_rok", _rok);
                    SqlAddParameter("nrkontr", nrkontr);
                    SqlOpenQuery();
                    // Sentinels that no fetched row is expected to carry, so the first row opens a
                    // return.
                    kod_us = "><><";

                    korekt = -1;
                    dynamic row;
                    while (SqlRead(out row))
                    {
                        this.SetCursor(2, "Pit8C", "Kontrahent " + row["nazwisko"] + " " + row["nr_kontr"], 2);
                        // Rows are ordered by office, then country code and contractor, so a return
                        // is opened each time office or correction flag changes; each office
                        // produces one return.
                        if (kod_us != row["kod_us"] || korekt != row["korekta"])
                        {
                            kod_us = row["kod_us"];
                            korekt = row["korekta"];
                            A01();
                        }
                        A02();
                    }
                    this.SetCursor(0, "", "", 0);
                    this.GridRefresh("KS24B");
            }
        }
    }
