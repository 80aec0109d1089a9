/*
 * Lists the RW material documents of one month from a PostgreSQL query and, when the zapis
 * checkbox is ticked, hands each document's total to the KRATY_RWDEKRET algorithm for posting. A99
 * declares the input form and Init defines the row formats. A00 drives a run: an optional sl_sd
 * lookup with posting steps 0 and 1, then steps 90 and 91 of the report, then SqlSorti over the
 * result. A01 takes one result row in t, and A02 closes a document; they share velsavik, nrD, dat,
 * kon and the sums sumD, sumPK1 and sumPK2, which A02 resets. sumF is zeroed only in A00, so it
 * still holds the grand total when A00 prints it after SqlSorti.
 */
using System;
using System.Drawing;
using System.Security.Policy;
using System.Security.Permissions;
using QualaTro.Algor;
namespace QualaTro.Report.M1.KratySql
{
    /// <summary>
    /// Report built on ReportBase; the fields not declared here (s1, t, zapis, rokKala, mcKala, the
    /// kwota and d_dowodu posting fields and others) are inherited and carry state between the
    /// steps below.
    /// </summary>
    public class KRATYSQLRW : ReportBase
    {
        //=========================================================================
        private object nrD;
        //-- kumulatory ------
        private object sumPK1;
        /// <summary>
        /// Per-document sum of row values whose pk is anything other than '101', which the query
        /// can only make '102'; handed to kwotaPK2.
        /// </summary>
        private object sumPK2;
        //=========================================================================
        #region A90

        public void A90()
        {
            // kont_synt is '503' when the order has czy_zgrzewane or czy_zgrz_stop set to 'True',
            // else '501'. After that comes the fourth character of the year, the order number
            // padded to four digits and the sub-number padded to two, forced to 1 for order
            // numbers of 101 and up. Example: year digit 7, order 37, sub-number 2, neither flag
            // 'True' gives '501'+'7'+'0037'+'02' = '5017003702'. With no matching order the number
            // becomes '0000' and the sub-number '01'. pk is '102' when the upper-cased material
            // name contains any listed word, otherwise '101', including when the name is null.
            s1 = @"
                       select rpad(d.rodz_dok::text,6) as rodz_dok,
                              lpad(d.nr_dok_mat::text,12) as nr_dok_mat,
                              d.d_wyst,
            			    rok_zle,
                              case when (z.czy_zgrzewane='True' or z.czy_zgrz_stop='True') then '503'||substring(coalesce(d.rok_zle,z.rok)::text,4,1) || lpad(coalesce(z.numer ,0)::text,4,'0') || lpad( case when z.numer<101 then coalesce(d.pod_nr,1)::text else 1::text end ,2,'0')
                                                                                           else '501'||substring(coalesce(d.rok_zle,z.rok)::text,4,1) || lpad(coalesce(z.numer ,0)::text,4,'0') || lpad( case when z.numer<101 then coalesce(d.pod_nr,1)::text else 1::text end ,2,'0')
                              end as kont_synt,
                              nr_gr_zle,d.pod_nr,d.id_klienta,  n.nazwa_mat as nazwa,n.nazwa_jed as jmiar,
                              coalesce(p.str_win,0.00) as ilosc_rw,  coalesce(c.cena,0.00) as cena,
                              round(coalesce(p.str_win,0.00)*coalesce(c.cena,0.00),2) as wart_rw,
                              case when upper(n.nazwa_mat) like '%MATA%'     then '102'
                                   when upper(n.nazwa_mat) like '%KLEMA%'    then '102'
                                   when upper(n.nazwa_mat) like '%AGRAFKA%'  then '102'
                                   when upper(n.nazwa_mat) like '%ŚRUBA%'    then '102'
                                   when upper(n.nazwa_mat) like '%KOŁNIERZ%' then '102'
                                   when upper(n.nazwa_mat) like '%KOŁEK%'    then '102'
                                   when upper(n.nazwa_mat) like '%HILTI%'    then '102'
                                   else '101'
                              end as pk,
                              c.data,c.nr_pz
                        from pozmat p
                        left join dokmat d on d.id_dok_mat=p.id_dok
                        left join cenynmat c on c.id_ceny=p.id_ceny
                        left join nmater n on n.id_nmat=c.id_nmat
                        left join zlecenia z on z.rok=d.rok_zle and z.numer=d.nr_gr_zle
                                            and z.pod_nr=d.pod_nr and z.id_klienta=d.id_klienta  and z.czy_oferta='false'
                        WHERE rodz_dok='RW' and extract(year from d.d_wyst )=:rokKala and extract(month from d.d_wyst )=:mcKala
                        order by d.rodz_dok,cast(d.nr_dok_mat as integer)
               ";


            // WarSelekt holds an extra SQL condition. When it is set, it is spliced in right after
            // WHERE and joined with AND, so 'd.id_klienta=5' gives "WHERE d.id_klienta=5 AND
            // rodz_dok='RW' ...". Replace is case-sensitive, and the query holds the upper-case
            // word only once.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // Every join in s1 is a left join, so a pozmat line with no matching price, material
            // or order still appears. Its quantity and price fall back to 0.00, and wart_rw is
            // quantity times price rounded to 2 places. The order match also requires czy_oferta
            // to be false.
            OpenConn(2, "PS");
            // The command is set on connection 2 and its :rokKala and :mcKala parameters are bound
            // after it. The connection is closed once SqlOpenQuery(0) has run.
            SqlSetCommand(s1, 2);
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("mcKala", mcKala);
            // Result columns by index, as A01 reads them: 0 type padded to 6, 1 number padded to
            // 12, 2 issue date, 3 order year, 4 kont_synt, 5 group, 6 sub-number, 7 client, 8
            // name, 9 unit, 10 quantity, 11 price, 12 value, 13 pk, 14 and 15 price date and PZ
            // number.
            SqlOpenQuery(0);
            CloseConn(2);
        }
        #endregion
        //=========================================================================
        #region A91

        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            // With rodz_dok as A00 sets it before the header step, the title reads "Zestawienie
            // RW". The subtitle is built from mcKala and rokKala by MiesiacRok.
            raport_nazwa = "Zestawienie " + rodz_dok;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            // NAGLOWEK1 runs after the title fields are filled in, so it sees them.
            RunAlgor("NAGLOWEK1", 0);

            // Two caption rows give each of the fifteen columns a two-line heading; the fifteen
            // values per row match the fifteen formats Init defines for p21 and p22.
            DruP("p21", "Typ", "Nr", "Data", "Rok", "Konto", "Zlec", "Zlec.", "Kontrah.", "Nazwa", "Jm", "Ilość", "Cena", "Wartość", "Data Pz", "Nr Pz");
            DruP("p22", "dok.", "dok.", "wystawienia", "zlec", "synt.", "grupa", "podgr", "", "", "", "", "", "", "", "");

        }
        #endregion
        //=========================================================================
        #region A00
        public void A00()
        {
            // An unset checkbox counts as no posting.
            if (IsEmpty(zapis))
            {
                zapis = false;

            }
            //-------------------------------------------------------------
            if (zapis)
            {
                // Posting needs the sl_sd id for year roka and code "RW". If no row matches, zapis
                // is switched off for the whole run, and A02 then skips posting step 2.
                SqlSetCommand("SELECT id from sl_sd where rok=:roka and sd=:sd ", 0);
                SqlAddParameter("roka", roka);
                SqlAddParameter("sd", "RW");
                SqlOpenQuery(0);
                TID_SD = ReadSelect(0);
                if (IsSelect == false)
                {
                    zapis = false;
                }
                else
                {
                    // Step 0 runs before id_sl_sd is assigned and step 1 runs after it, so only
                    // step 1 and later steps see the id taken from the first value of the lookup.
                    RunAlgor("KRATY_RWDEKRET", 0);

                    id_sl_sd = TID_SD[0];
                    RunAlgor("KRATY_RWDEKRET", 1);
                }

            }
            //-------------------------------------------------------------
            rodz_dok = "RW";
            // rodz_dok must be set before steps 90 and 91 run here through RunAlgor and Header.
            RunAlgor(raportShort, 90);


            // selekcja is true only while the header step runs and is cleared before the row pass.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            //--------------------------------------------------------
            TOrder = Tabl(0, 1);
            // SqlSorti receives TOrder, columns 0 and 1 (type and number, the same keys as the SQL
            // ORDER BY), together with TKumul.
            TKumul = Tabl(18);
            // licz and sumD start at zero here and are reset again by A02 after each document.
            licz = 0;
            sumD = 0m;  //-- licznik

            // sumF is the run-wide total and is reset only here, so it sums column 12 over every
            // row.
            sumF = 0m;  //-- kumulatory
            sumPK1 = 0m;
            sumPK2 = 0m;

            ColumnHide("p", 7);

            //-- koniec nagłówka    
            SqlSorti("t", TOrder, TKumul);

            // Printed after SqlSorti returns. Example: documents worth 120.50 and 79.50 leave sumF
            // at 200.00.
            DruP("p03", "Razem", "", "", "", "", "", "", "", "", "", "", "", sumF, "", "");
            //----------------------------------
        }


        #endregion
        //===================================================================
        #region A01
        public void A01()
        {
            // licz counts the rows of the current document and goes back to 0 in A02.
            licz = licz + 1;

            // Type, number, date and kont_synt are kept so A02 can print and post the document
            // after its last row. They come from the last row only, so if one document's rows
            // carry different kont_synt values, only the last one reaches konto.
            velsavik = t[0];
            nrD = t[1];

            dat = t[2];
            kon = t[4];

            // The Konto column shows kont_synt with pk appended, so '5017003702' and '101' print
            // as '5017003702101'.
            DruP("p01", t[0], t[1], t[2], t[3], t[4] + t[13], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[14], t[15]);


            //--------

            if (t[13] == "101")
            {
                //-----------------------------
                sumPK1 = sumPK1 + t[12];
            }
            else
            {
                // Any pk other than "101" lands here. A01 adds every value to sumD and to exactly
                // one of sumPK1 or sumPK2, so sumD always equals their sum.
                sumPK2 = sumPK2 + t[12];
            }

            //-- licznik ---
            sumD = sumD + t[12];

            //-- kumulatory ---
            sumF = sumF + t[12];


        }
        #endregion
        //===================================================================
        #region A02
        public void A02()
        {

            // Subtotal line for the document just finished, labelled with the type and number from
            // the last A01 call.
            DruP("p02", velsavik, nrD, "", "", "", "", "", "", "", "", "", "", sumD, "", "");


            // Runs only when posting is on. nr_dowodu joins the padded type and number, so 'RW
            // ' and '          12' give 'RW    /          12'. Step 2 then receives the date, the
            // kont_synt without pk, the document total and the two pk sums.
            if (zapis)
            {
                koszty = true;
                nr_dowodu = velsavik + "/" + nrD;
                d_dowodu = dat;
                konto = kon;
                kwota = sumD;
                kwotaPK1 = sumPK1;
                kwotaPK2 = sumPK2;
                RunAlgor("KRATY_RWDEKRET", 2);

            }

            //-- wyzerowanie licznika ---
            licz = 0;  //-- licznik

            // Resetting here keeps each document's sums separate; sumF is left alone so the grand
            // total survives.
            sumD = 0m;
            sumPK1 = 0m;
            sumPK2 = 0m;
        }
        #endregion
        //===================================================================
        #region A99
        public void A99()
        {
            #region stringi
        // Display and size settings read by the WARS call below.
        choiceList = "";
        dropDownStyle = 0;
        maskEdit = "";
        widocznosc = 3;
        varName = "kon";
        fieldName = "kontr.nip";
        parName = "nip";
        maxLength = 30;
        numLength = 10;
        dotLength = 0;
        foreColor = "0;0;0";
        backColor1 = "230;232;222";
        backColor2 = "237;235;224";
        gradientStyle = 0;
        oper = "";
        equal = "";
        lessThen = "";
        greaterThen = "";
            #endregion
        // Declares the "zapis" checkbox that A00 reads; it is the only switch between a plain
        // listing and one that also posts.
        WARS("CheckBox", maxLength, numLength, dotLength,
            choiceList, dropDownStyle, null, "zapis", "","", widocznosc,
            "Zrobić zapis dekretacji (T/N)?", foreColor, backColor1,
            backColor2,gradientStyle,oper,"0",lessThen,greaterThen);

            ComboRokMc(true);
        }
        #endregion
        //===================================================================
        #region Init
        public override void Init()
        {
            // x00 to x04 each get three formats here, plus FormatRow and border settings below; no
            // DruP call in this class prints them.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21, p22, p00, p01, p02 and p03 each get fifteen formats, one per value their DruP
            // calls pass and in the same order. The three numeric masks serve quantity, price and
            // value. Keep these lines in step with the DruP columns.
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "### ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "### ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "## ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "### ### ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In the subtotal and total rows the first thirteen columns use Arial8Bold, and the
            // last two stay Arial9.
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "### ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "### ### ##0.00", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Orientacja(true);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 15, 1, 1, KnownColor.Black);
            BottomBorder("p21", 0, 15, 1, 1, 0, KnownColor.Black);
            TopBorder("p22", 0, 15, 1, 1, KnownColor.Black);
            BottomBorder("p22", 0, 15, 1, 1, 0, KnownColor.Black);
            TopBorder("p01", 0, 15, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 15, 1, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 15, 1, 4, 0, KnownColor.Black);

        }
        #endregion
        //-------------------------------------------------------                ---
        //===================================================================
        public KRATYSQLRW()
        {
        }
    }
}
