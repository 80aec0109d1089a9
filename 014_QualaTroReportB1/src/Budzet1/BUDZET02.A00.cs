/*
 * Prepares and sorts the data for the «Анализ» КРОМЕ breakdown of report BUDZET02. A00 replaces an
 * empty cnn with 0, runs RunAlgor and Header on raportShort, and resets nine counters and nine
 * tables. It then derives n0 from nn and chooses one SqlSorti call on one of t1..t8.
 */
namespace QualaTro.Report.B1.Budzet1
{
    using QualaTro.Algor;

    /// Описания отчетов, заполняемых бюджетами
    ///
    public partial class BUDZET02 : ReportBase
    {
        // / <summary>
        // / Разложение «Анализ»  <b>КРОМЕ</b> - горизонтальная последоотельность
        // / </summary>
        public void A00()
        {
            // Рабочие переменные
            this.cnn = (this.IsEmpty(this.cnn))
                           ? 0
                           : (this.cnn);
            // selekcja is set before RunAlgor and Header, so both calls see it already true.
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);

            // The counters lp_0..lp_8 pair with the tables t0..t8 below. All eighteen are cleared
            // so that nothing is left over from an earlier run.
            this.lp_0 = 0;
            this.lp_1 = 0;
            this.lp_2 = 0;
            this.lp_3 = 0;
            this.lp_4 = 0;
            this.lp_5 = 0;
            this.lp_6 = 0;
            this.lp_7 = 0;
            this.lp_8 = 0;
            this.t0 = this.SqlZerujT(this.t0);
            this.t1 = this.SqlZerujT(this.t1);
            this.t2 = this.SqlZerujT(this.t2);
            this.t3 = this.SqlZerujT(this.t3);
            this.t4 = this.SqlZerujT(this.t4);
            this.t5 = this.SqlZerujT(this.t5);
            this.t6 = this.SqlZerujT(this.t6);
            this.t7 = this.SqlZerujT(this.t7);
            this.t8 = this.SqlZerujT(this.t8);
            // Each list holds ten entries, and the unused places are -1. tp1 fills places two to
            // ten with 4..12, tp2 fills only the last three with 10, 11 and 12, and tp3 fills only
            // the fifth with 13.
            this.tp1 = this.Tabl((-1), 4, 5, 6, 7, 8, 9, 10, 11, 12);
            this.tp2 = this.Tabl((-1), (-1), (-1), (-1), (-1), (-1), (-1), 10, 11, 12);
            this.tp3 = this.Tabl((-1), (-1), (-1), (-1), 13, (-1), (-1), (-1), (-1), (-1));
            // For example, nn = 3 gives n0 = 6, which sorts "t3" with TOrder 13 and TKumul (6, 3,
            // 0).
            this.n0 = 9 - this.nn;

            switch ((int)this.n0)
            {
                // Moving from case 8 down to case 1, TOrder rises by two each step, from 9 to 23.
                // Each TKumul list is the previous case's list with one more value added in front.
                case 8:
                    this.TOrder = this.Tabl(9);
                    this.TKumul = this.Tabl(0);
                    this.SqlSorti("t1", this.TOrder, this.TKumul, this.n0);
                    break;

                case 7:
                    this.TOrder = this.Tabl(11);
                    this.TKumul = this.Tabl(3, 0);
                    this.SqlSorti("t2", this.TOrder, this.TKumul, this.n0);
                    break;

                case 6:
                    this.TOrder = this.Tabl(13);
                    this.TKumul = this.Tabl(6, 3, 0);
                    this.SqlSorti("t3", this.TOrder, this.TKumul, this.n0);
                    break;

                case 5:
                    this.TOrder = this.Tabl(15);
                    this.TKumul = this.Tabl(11, 6, 3, 0);
                    this.SqlSorti("t4", this.TOrder, this.TKumul, this.n0);
                    break;

                case 4:
                    this.TOrder = this.Tabl(17);
                    this.TKumul = this.Tabl(14, 11, 6, 3, 0);
                    this.SqlSorti("t5", this.TOrder, this.TKumul, this.n0);
                    break;

                case 3:
                    this.TOrder = this.Tabl(19);
                    this.TKumul = this.Tabl(18, 14, 11, 6, 3, 0);
                    this.SqlSorti("t6", this.TOrder, this.TKumul, this.n0);
                    break;

                case 2:
                    this.TOrder = this.Tabl(21);
                    this.TKumul = this.Tabl(20, 18, 14, 11, 6, 3, 0);
                    this.SqlSorti("t7", this.TOrder, this.TKumul, this.n0);
                    break;

                case 1:
                    this.TOrder = this.Tabl(23);
                    this.TKumul = this.Tabl(23, 20, 18, 14, 11, 6, 3, 0);
                    this.SqlSorti("t8", this.TOrder, this.TKumul, this.n0);
                    break;

                // An n0 outside 1..8 sorts no table and only sets x.
                default:
                    this.x = 1;
                    break;
            }
        }
    }
}
