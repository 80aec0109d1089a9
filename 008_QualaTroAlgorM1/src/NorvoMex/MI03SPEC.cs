/*
 * Controls a detail grid tied to a master row chosen by rok and grupa: whether the cena3 column is
 * shown, and whether rows may be added, changed or deleted. A01 and A03 read rok and grupa from
 * the master grid into T, look up two flags for that group in mg_grupy_inw, store them in DOPISANO
 * and show or hide cena3 from the second flag. A04, A06 and A11 reuse T and DOPISANO, so A01 or
 * A03 must run before them. Each failed check shows a message and sets result to false.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MI03SPEC:AlgorBase
    {
        /// <summary>
        /// Refreshes the grid first, then reloads the group flags, so DOPISANO always matches the
        /// master row that is current at refresh time.
        /// </summary>
        public void A01()
        {
            GridRefresh("MI03SPEC");          //Pobieranie danych dla grida
            T = ReadFieldMaster2("rok", "grupa");    //Odczyt głównego grida
            // Column order matters: roznice_dopisano comes back as DOPISANO[0] and b_cena3 as
            // DOPISANO[1].
            SqlSetCommand(" SELECT roznice_dopisano,b_cena3 FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa ");
            this.SqlAddParameter("_rok", this.T[0]);
            this.SqlAddParameter("_grupa", this.T[1]);
            this.SqlOpenQuery();
            this.DOPISANO = this.ReadSelect();
            // When b_cena3 is false cena3 is hidden; when true it is shown again, so switching to
            // another master row resets the column.
            if (!this.DOPISANO[1])
            {
                this.HideColumn("cena3", true);
            }
            else
            {
                this.HideColumn("cena3", false);
            }
        }

        /// <summary>
        /// Does the same as A01 without the grid refresh, reloading T and DOPISANO for the current
        /// master row.
        /// </summary>
        public void A03()
        {
            T = ReadFieldMaster2("rok", "grupa");    //Odczyt głównego grida
            SqlSetCommand(" SELECT roznice_dopisano,b_cena3 FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa ");
            this.SqlAddParameter("_rok", this.T[0]);
            this.SqlAddParameter("_grupa", this.T[1]);
            this.SqlOpenQuery();
            this.DOPISANO = this.ReadSelect();
            if (!this.DOPISANO[1])
            {
                this.HideColumn("cena3", true);
            }
            else
            {
                this.HideColumn("cena3", false);
            }
        }

        /// <summary>
        /// None of the three checks returns early, so a single call can show up to three messages,
        /// and result stays false once any check fails.
        /// </summary>
        public void A04()//Interfejs elementu: przed dodaniem
        {
            // Only rok is read into TId here; the later query still uses T from A01 or A03.
            this.TId = this.ReadFieldMaster2("rok");
            this.m = this.ToInt(this.mc);
            // The year from TId[0] and the whole number from mc are passed to RMArchiw; a true
            // result blocks the add.
            this.TN = this.RMArchiw("M1", this.TId[0], this.m);
            if (this.TN)
            {
                this.ShowM("Rok archiwalny - dodawanie niemożliwe!!");
                this.result = false;
            }
            // This reads the DOPISANO value left by the last A01 or A03 run, not a fresh query.
            if (this.DOPISANO[0])
            {
                this.ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane");
                this.result = false;
            }
            // Counts mg_rinw_poz rows linked through mg_roznice_inw to a group with this rok and
            // grupa; any count above zero blocks the add.
            this.SqlSetCommand(" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r on r.id=rp.id_mg_roznice_inw left join mg_grupy_inw g on g.id=r.id_mg_grupy_inw where rok=:_rok and grupa=:_grupa ");
            this.SqlAddParameter("_rok", this.T[0]);
            this.SqlAddParameter("_grupa", this.T[1]);
            this.SqlOpenQuery();
            this.TROZ = this.ReadSelect();
            if (this.TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne "
                   + " \n Przed dodaniem rekordu wykasuj pozycje na różnicach inwentaryzacyjnych");
                this.result = false;
            }
        }

        /// <summary>
        /// Runs the same three checks as A04, differing only in the message texts.
        /// </summary>
        public void A06()//Interfejs elementu: przed poprawą
        {
            this.TId = this.ReadFieldMaster2("rok");
            this.m = this.ToInt(this.mc);
            this.TN = this.RMArchiw("M1", this.TId[0], this.m);
            if (this.TN)
            {
                this.ShowM("Rok archiwalny - poprawa niemożliwa!!");
                this.result = false;
            }
            if (this.DOPISANO[0])
            {
                this.ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane");
                this.result = false;
            }
            this.SqlSetCommand(" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r on r.id=rp.id_mg_roznice_inw left join mg_grupy_inw g on g.id=r.id_mg_grupy_inw where rok=:_rok and grupa=:_grupa ");
            this.SqlAddParameter("_rok", this.T[0]);
            this.SqlAddParameter("_grupa", this.T[1]);
            this.SqlOpenQuery();
            this.TROZ = this.ReadSelect();
            if (this.TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne "
                   + " \n Przed poprawą wykasuj pozycje na różnicach inwentaryzacyjnych");
                this.result = false;
            }
        }      
        /// <summary>
        /// Runs the same three checks as A04, with messages worded for deletion.
        /// </summary>
        public void A11()//Interfejs elementu: przed kasowaniem
        {
            this.TId = this.ReadFieldMaster2("rok");
            this.m = this.ToInt(this.mc);
            this.TN = this.RMArchiw("M1", this.TId[0], this.m);
            if (this.TN)
            {
                this.ShowM("Rok archiwalny - kasowanie niemożliwe!!");
                this.result = false;
            }
            if (this.DOPISANO[0])
            {
                this.ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane");
                this.result = false;
            }
            this.SqlSetCommand(" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r on r.id=rp.id_mg_roznice_inw left join mg_grupy_inw g on g.id=r.id_mg_grupy_inw where rok=:_rok and grupa=:_grupa ");
            this.SqlAddParameter("_rok", this.T[0]);
            this.SqlAddParameter("_grupa", this.T[1]);
            this.SqlOpenQuery();
            this.TROZ = this.ReadSelect();
            if (this.TROZ[0] > 0)
            {
                ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne "
                   + " \n Przed kasowaniem rekordu wykasuj pozycje na różnicach inwentaryzacyjnych");
                result = false;
            }
        }
    }
}
