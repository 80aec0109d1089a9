/*
 * Lists nonzero planned turnover entries for a calendar year-month range and prints the report
 * heading. A90 builds and runs the query, joining dictionary, posting and contractor tables, and
 * optionally narrows it with the selection condition in WarSelekt. A91 sets the report flags and
 * title, runs the heading algorithm, then prints a caption row and an empty row.
 */
using QualaTro.Algor;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Report.B1.BudzetDiDzial
{
    public partial class DIOBROTY : ReportBase
    {
        #region methods

        public void A90()
        {
            // The row comparison orders by year first and then by month, so 2023-11 to 2024-02
            // takes in December 2023 and January 2024.
            sel = @"
            SELECT op.sub1,  op.sub2,    op.sub3,      op.sub4,  op.sub5,  op.sub6,  op.sub7,  op.sub8,
                   coalesce(op.kwota,0) as kwota, op.rok_kal, op.mc_kal,    sd.sd,    op.ndowo,
                   od.konto, to_char(op.d_dowodu,'yyyy-MM-dd'),op.nr_dowodu, kon.nip,  kon.skrot
            FROM ks_planobroty    op
            left join sl_sd       sd on sd.id=op.id_sl_sd
            left join ks_dekret   od on od.id=op.id_ks_dekret
            left join kontr_perso kp on kp.id=od.id_kontr_perso
            left join kontr      kon on kon.id=kp.id_kontr
            WHERE op.kwota<>0.00 and (op.rok_kal,op.mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
            ORDER BY op.d_dowodu,op.ndowo
                ";
            // The user condition is joined to the existing predicates with AND, so the period and
            // nonzero-amount filters still apply.
            if (WarSelekt!="") sel = Replace(sel, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(sel);
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("rokKalb", rokKalb);
            SqlAddParameter("mcKala" , mcKala ); 
            SqlAddParameter("mcKalb" , mcKalb );
            SqlOpenQuery();
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Obroty działalności inwestycyjnej"; 
            raport_selekcja= true;
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            RunAlgor("NAGLOWEK1", 0); 
        
            // After the row tag there are 18 captions, one for each of the 18 selected columns, in
            // query order.
            DruP(new[] {"p21","II","p","x","yy","aa.bb.cc","wwwww","z","uuuu","Kwota",
                        "Rok","Mc","Sd","Nd","Konto","Data","Nr dowodu","Nip","Skrót",});
            // After the row tag there are 18 empty strings, matching the caption row column for
            // column.
            DruP(new[] {"p22","","","","","","","","","","","","","","",
                                   "","","","",});       
        
        }


        #endregion
    }
}
