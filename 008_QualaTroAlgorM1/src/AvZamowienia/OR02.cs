/*
 * Drives a grid of orders filtered by year, register and a combo filter, with handlers that the
 * host framework calls by name. Selecting a register shows or hides currency columns according to
 * that register's currency flag. Status or confirmation fields read from the current row decide
 * whether editing, deleting or opening follow-up panels is allowed. Handlers refuse an action by
 * showing a message and setting result to false. Toolstrip values and temporary arrays live in
 * shared instance fields, so each handler reloads what it needs before using it.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02 : AlgorBase
    {
            public void A00()
            {
                    // The register id comes from the toolstrip; with none chosen, nothing is
                    // queried and neither the columns nor the counters change.
                    this.id_rz = GetToolStripValue("OR02", "OR02_id_mg_zam_rejestry");
                                       if (!IsEmpty(this.id_rz))
                    {
                        // coalesce turns a null currency flag into false, so such a register is
                        // treated as having no currency; the join yields no row when the id
                        // matches no register.
                        this.s1 = @"
            	        SELECT coalesce(b_waluty,false)
            	        FROM mg_zam_rejestry zam
            	        JOIN mg_rejestry sp ON sp.id = zam.id_mg_rejestry AND zam.id = :id_rej
                        ";

                        this.SqlSetCommand(s1);
                        this.SqlAddParameterT<long>("id_rej", this.id_rz);
                        SqlOpenQuery();

                        this.TW = (object[])ReadSelect();

                        // When no row comes back the currency columns are hidden, the same as for
                        // a false flag.
                        if (this.IsSelect)
                        {
                            if (TW[0])
                            {
                                HideColumn("OR02", "id_ks_waluta", false);
                                HideColumn("OR02", "data_kurs", false);
                                HideColumn("OR02", "nr_tabeli", false);
                                HideColumn("OR02", "kurs", false);
                            }
                            else
                            {
                                HideColumn("OR02", "id_ks_waluta", true);
                                HideColumn("OR02", "data_kurs", true);
                                HideColumn("OR02", "nr_tabeli", true);
                                HideColumn("OR02", "kurs", true);
                            }
                        }
                        else
                        {
                            HideColumn("OR02", "id_ks_waluta", true);
                            HideColumn("OR02", "data_kurs", true);
                            HideColumn("OR02", "nr_tabeli", true);
                            HideColumn("OR02", "kurs", true);
                        }

                        // Counters are refreshed only when a register is set.
                        RefreshCounters("OR02SPEC");
                    }
                  
             }

             public void A01()
             {
                 RefreshCounters("OR02");
             }

             public void A03()
             {

                 this.TStatus = (object[])this.ReadField2(new string[] { "status" });
                 this.status = TStatus[0];
                 // Only status 0 counts as open; any other status makes b false, which Edycja
                 // receives as its second and third arguments.
                 this.b = (this.status == 0);

                 // For firm WELBELOR the status lock is skipped, so editing stays as the framework sets
                 // it.
                 if (this.idfirm != "WELBELOR")
                 {
                     Edycja(true, this.b, this.b);
                 }


                 RefreshCounters("OR02");
             }

             public void A04()
             {
                 this.rodz = GetToolStripValue("OR02", "OR02_rok_kal");
                 // A year of "." is refused here; in A42 the same value, used as a regular
                 // expression, would match any year.
                 if (this.rodz == ".")
                 {
                     ShowM("Nie można dodać zamówienia. Najpierw wybierz właściwy rok", "Komunikat", 0, 2);
                     this.result = false;

                 }

             }

             public void A06()
             {
                 this.TStatus = (object[])this.ReadField2(new string[] { "status" });
                 this.status = this.TStatus[0];
                 this.b = (this.status == 0);

                 if (this.idfirm != "WELBELOR")
                 {
                     Edycja(true, this.b, this.b);
                     // Unlike A03, this also sets result from the status, so an order with a
                     // non-zero status is refused; for the excluded firm, result is left as it
                     // was.
                     this.result = (bool)(this.b);
                 }
             }

             public void A11()
             {
                 // The check uses the current row's id, and result becomes false when at least one
                 // position row points to this order.
                 T = (object[])ReadField(new string[]{"id"});
                 SqlSetCommand(" SELECT exists (select 1 FROM mg_zam_obce_poz WHERE id_mg_zam_obce=:_id) ");
                 SqlAddParameter("_id", T[0]);                 
                 SqlOpenQuery();
                 TP = (object[]) ReadSelect();

                 if (TP[0])
                 {
                     ShowM("Wykasuj najpierw pozycje zamówienia", "Komunikat", 0, 2);
                     this.result = false;
                 }


             }

             public void A13()
             {

                 // Each of these three filter controls feeds the where clause built in A42, so a
                 // change to any of them reloads the grid.
                 if (this.Combo == "OR02_id_mg_zam_rejestry") A41();
                 if (this.Combo == "CBZAMOBCE") A41();
                 if (this.Combo == "OR02_rok_kal") A41();


             }

             public void A16()
             {
                 // The OR02RW1 and OR02REZ1 panels both require the current order to be confirmed;
                 // otherwise a message is shown and result is false.
                 if (this.SpecPanelName == "OR02RW1")
                 {
                     this.T = (object[])this.ReadField(new string[] { "potwierdzone" });
                     if (!this.T[0])
                     {
                         ShowM("Zamówienie nie jest potwierdzone", "Komunikat", 0, 2);
                         this.result = false;
                     }
                     else
                     {
                         // The current row's value is saved under the OR02ID key before the
                         // panel's algorithm runs.
                         SaveView(":OR02ID", 0);
                         RunAlgor("OR02RW1", 1);

                     }

                 }

                 if (this.SpecPanelName == "OP03GZAM1")
                 {
                     this.masterpanelname = "OR02";
                     RunAlgor("OP03GZAM1", 1);

                 }

                 if (this.SpecPanelName == "OR02REZ1")
                 {
                     this.T = (object[])this.ReadField(new string[] { "potwierdzone" });
                     if (!this.T[0])
                     {
                         ShowM("Zamówienie nie jest potwierdzone", "Komunikat", 0, 2);
                         this.result = false;
                     }
                     else
                     {
                         RunAlgor("OR02REZ1", 41);


                     }

                 }


             }

             public void A41()
             {
                 GridRefresh("OR02");
             }

             public void A42()
             {
                 
                 // The grid query is built only for firms other than the two listed; for those
                 // two, the grid is left untouched here.
                 if (this.idfirm != "AST" && this.idfirm != "ZGK")
                 {
                     // f_icolor maps status -1 to 11, 1 to 13, and 2, 3 or 4 to 2, leaving other
                     // statuses null; f_zam_wlasne is true when any mg_zam_wlasne row references
                     // this order.
                     this.select = " *, case when status=-1 then 11 when status in (2,3,4) then 2  when status=1 then 13 else  null end  as f_icolor,(select exists (select 1 from mg_zam_wlasne where id_mg_zam_obce= mg_zam_obce.id)) as f_zam_wlasne";
                     this.from = "  mg_zam_obce ";
                     this.rr = GetToolStripValue("OR02", "OR02_rok_kal");
                     this.rej = GetToolStripValue("OR02", "OR02_id_mg_zam_rejestry");
                     this.cb = ReadCombo("CBZAMOBCE");
                     // The year is compared as text with the ~ regular-expression operator, and
                     // the combo's filter text is appended as a further condition.
                     this.where = " id_mg_zam_rejestry=':rej' AND rok_kal::text~':rr'  and " + this.cb;
                     // The placeholders are replaced with the toolstrip values after any single
                     // quote in them is doubled.
                     this.where = Replace(this.where, ":rej", Convert.ToString((object)ToString(this.rej)).Replace("'", "''"));
                     this.where = Replace(this.where, ":rr", Convert.ToString((object)ToString(this.rr)).Replace("'", "''"));
                     // Rows are sorted by year, then by number.
                     this.order = " rok_kal,numer";
                     this.GridSelect(this.select, this.from, this.where, "", "", "", this.order);
                 }

             }

        
    }
}
