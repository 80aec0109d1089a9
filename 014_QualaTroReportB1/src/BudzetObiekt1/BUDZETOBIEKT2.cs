/*
 * Lists monthly limits per dział. A00 drives the run: it calls RunAlgor and Header with 90 and 91,
 * the suffixes of A90 (opens the limits query) and A91 (title and column heads), then walks the
 * result with SqlSorti. A01 prints each row and adds its value to a dział sum and a total. A02
 * prints and clears the dział sum. A99 sets up the selection fields.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT2 : ReportBase
    {
        /// <summary>
        /// il_dzial counts printed dział subtotals, kw_dzial sums the current dział and kw_razem
        /// sums all rows.
        /// </summary>
        dynamic il_dzial;
        dynamic kw_dzial;
        dynamic kw_razem;

        public void A90()
        {
            // The dział code is padded to four characters, and the ordering keeps each dział's
            // rows together in etap order.
            s1 = @"
                        select rpad(so.sub1,4,' ') as dzial, so.nazwa, pb.etap as limit_mc, pb.wartosc as limit_wartosc
                        from sl_obiekt so
                        join ks_plan_b pb on pb.id_sl_obiekt=so.id
                        WHERE (so.rok,ksiegi,wersja)=(:_rok,:_ksiegi,2)
                        order by so.sub1, pb.etap
                      ";

            // A selection is inserted right after WHERE and joined with AND, so the year and
            // ledger filter still applies.
            if (WarSelekt!="") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);

            SqlAddParameter("_rok",roka);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            raport_nazwa = "Lista limitów na działy";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");
            DruP("p21", "Dział", "Nazwa", "Mc", "Wartość");
            DruP("p22", "", "", "", "");
        }

        public void A00()
        {
            // With no etap entered, 100 is used and _etap stays blank.
            if (IsEmpty(etap))
            {
                etap = 100;
                _etap = "";
            }
            else
                _etap = ToString(etap);

            selekcja = true;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            il_dzial = 0;
            dzial = "";
            kw_dzial = 0.00m;
            kw_razem = 0.00m;

            TOrder = Tabl(0);
            TKumul = Tabl(4);
            SqlSorti("t1", TOrder, TKumul);
            // A01 adds to both sums but A02 clears only kw_dzial, so with one subtotal the total
            // would just repeat it; Razem prints only after two or more.
            if (il_dzial > 1)
            {
               DruP("p02", "==", "Razem", "", kw_razem);
            }

        }

        public void A01()
        {
            //wydruk
            dzial = t1[0];
            DruP("p01", t1[0], t1[1], t1[2], t1[3]);
            kw_dzial = kw_dzial + t1[3];
            kw_razem = kw_razem + t1[3];
        }

        public void A02()
        {
            DruP("p02", dzial, "Razem", "", kw_dzial);

            kw_dzial = 0.00m;
            il_dzial =il_dzial+ 1;
        }

        public void A99()
        {
            // Both WARS calls below receive these same length, color and comparison values.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";

            s1 = @"
                                    select mapping_name,analityki
                                    from ks_wariant_kont
                                    where (rok,modul,wariant)=(:_rok,'P','2')
                                    order by mapping_name
                                ";
            SqlSetCommand(s1);
            SqlAddParameter("_rok", rok);
            SqlOpenQuery(0);
            // Each an starts blank so a missing sub name stays empty; a repeated mapping name
            // keeps its last row.
            an1 = "";
            an2 = "";
            an3 = "";
            an4 = "";
            an5 = "";
            an6 = "";
            an7 = "";
            an8 = "";
            dynamic row;
            while (SqlRead(out row))
            {
                if (row[0] == "sub1")
                    an1 = row[1];
                if (row[0] == "sub2")
                    an2 = row[1];
                if (row[0] == "sub3")
                    an3 = row[1];
                if (row[0] == "sub4")
                    an4 = row[1];
                if (row[0] == "sub5")
                    an5 = row[1];
                if (row[0] == "sub6")
                    an6 = row[1];
                if (row[0] == "sub7")
                    an7 = row[1];
                if (row[0] == "sub8")
                    an8 = row[1];
            }
            // Combo source: NRZA codes, each followed by its description, shown empty when
            // missing.
            s1 = @"SELECT ss.kods as v,ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods";

                        // The combo filters on so.sub1, the column A90's query sorts by.
                        WARS("ComboBox", maxLength, numLength, dotLength, s1, dropDownStyle, "C", "so.sub1", "so.sub1", "so.sub1", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                        WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etap", "etap", "etap", 1, "Etap - Mc  ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                        ComboRokMc(true);

        }

    }
}
