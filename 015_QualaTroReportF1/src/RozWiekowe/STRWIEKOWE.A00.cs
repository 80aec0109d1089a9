using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        /// <summary>
        /// Entry routine: the options' defaults, the query (A90), header A91 and footer A92, then the rows
        /// through A02 (a contractor's and the whole's sums A03, A04) or, for accounts cut shorter than 16,
        /// through A11 (A12-A14), as STRCZASOWE and PWTRANS run theirs.
        /// </summary>
        public void A00()
        {
            if (IsEmpty(zbiorczy)) zbiorczy = false;
            if (IsEmpty(dl_konta)) dl_konta = 16;
            if (IsEmpty(drusaldo)) drusaldo = true;
            if (IsEmpty(drutermin)) drutermin = true;
            drupozost = true;
            RunAlgor(raportShort, 90);
            ts = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            tr = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            konto_old = "";
            selekcja = true;
            RunAlgor(raportShort, 91);
            selekcja = false;
            Header(raportShort, 91);
            Footer(raportShort, 92);
            b = true;
            il_kontr = 0;
            TOrder = Tabl(13);
            if (dl_konta < 16)
            {
                tw1 = Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
                tw2 = Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
                tw3 = Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
                tw4 = Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
                SqlSorti("t1", TOrder, TKumul, 11);
            }
            else
            {
                SqlSorti("t1", TOrder, TKumul, 2);
            }
        }
    }
}
