/*
 * Records which production operations (cutting, welding, burning) were done on a package and
 * reloads the package list. A00 reads the current row and three toolbar toggles. It then either
 * opens the repack specification, or asks for confirmation, writes the chosen operations through a
 * database function, clears the toggles and reloads the grid. Process values 5 and 6 pick the
 * second variant of both the write call and the list function.
 */
namespace QualaTro.Algor.F1.KratyFunkcje {
    using QualaTro.Algor;
    using System;
    using System.Globalization;

    public class BPRR04SPAWACZ2 : AlgorBase {
        public void A00() {
            // T holds the current row values by position: 0 package id, 1 repack flag, 2
            // paczkanrdod, 3 package spec id, 4 id; later code indexes T by these positions.
            this.T = this.ReadField(new string[] { 
                "id_kr_paczki", "repack", "paczkanrdod", "id_kr_paczki_spec", "id"
            });
            
            // With no package id nothing is written or reloaded, and only the grid positioning at
            // the end of the method runs.
            if (!this.IsEmpty(this.T[0])) {
                this.pila = this.GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie");
                
                this.spawanie = this.GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie");
                
                this.wypalarka = this.GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka");
                
                // Processes 5 and 6 always count as cutting whatever the toggle says, so the
                // empty-selection check below never stops them.
                if (this.PROCES[0] == 5 || this.PROCES[0] == 6) {
                    this.pila = true;
                }
                
                string czysc;
                
                if (this.pila) {
                    czysc = "pocięte ";
                }
                else {
                    czysc = "";
                }
                
                string czysc1;
                
                if (this.spawanie) {
                    czysc1 = " pospawane ";
                }
                else {
                    czysc1 = "";
                }
                // Example: with cutting and burning selected, this gives "pocięte " + "" + "
                // powycinane ", which is shown in the confirmation prompt.
                this.opis = czysc + czysc1 + (this.wypalarka ? " powycinane " : "");
                // Returning here also skips the grid positioning at the end of the method.
                if (this.pila == false && this.spawanie == false && this.wypalarka == false) {
                    this.ShowM("Nie wybrałeś wykonanej operacji !!!", "Produkcja", 0, 2);
                    return;
                }
                
                // An empty repack flag counts as true, so such rows go to the confirmation path.
                if (this.IsEmpty(this.T[1])) {
                    this.T[1] = true;
                }
                
                // Rows that are not repacks, outside processes 5 and 6, are not confirmed here.
                // The repack specification opens, passing true for its first button and false for
                // the other two, and three views are read; the package-list read is not stored.
                if (this.T[1] == false && this.PROCES[0] != 5 && this.PROCES[0] != 6) {
                    this.OpenSpec("PRRPACZKIREPACK|PRRPACZKIREPACK");
                    this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK", true);
                    this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK2", false);
                    this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK3", false);
                    this.GridFirstRec("PRRPACZKIREPACK");
                    this.PACZKA = this.ReadView("PRR04SPAWACZ_PACZKA");
                    this.ILOSC = this.ReadView("PRR04SPAWACZ_ILOSC");
                    this.ReadView("PRR04SPAWACZ_PACZKI");
                }
                else {
                    // On this path the repack package id is a one-element array holding NULL,
                    // which is later passed as _id_kr_paczki_repack.
                    this.PACZKA = this.Tabl(new object[] {
                                this.NULL});
                    
                    this.k = this.ShowM("Czy chcesz zatwierdzić całą paczkę/listę jako " + this.opis + " ?", "Kraty", 4, 1);
                    // The database is written only when ShowM returns 6; any other answer goes
                    // straight to the list reload.
                    if (this.k == 6) {
                        this.OS = this.ReadView("PRR04SPAWACZ_OSOBA");
                        this.GRUPID = this.ReadView("GRUPID");
                        if (this.PROCES[0] == 5 || this.PROCES[0] == 6) {
                            // In this variant the group parameter comes from the row's id field
                            // (T[4]) rather than from the GRUPID view.
                            this.SqlSetCommand(@"SELECT kraty.transm_wykonanie_stol2( :_grupid::text, :_id_kr_paczki::bigint, null::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );", 0);
                            this.SqlAddParameter("_grupid", this.T[4]);
                            this.SqlAddParameter("_id_kr_paczki", this.T[0]);
                            this.SqlAddParameter("_id_kr_paczki_spec", this.T[3]);
                            this.SqlAddParameter("_operator", this.OS[0]);
                            this.SqlAddParameterT<short>("_id_kr_paczki_repack", this.PACZKA[0]);
                            this.SqlAddParameter("_pila", this.pila);
                            this.SqlAddParameter("_spawanie", this.spawanie);
                            this.SqlAddParameter("_wypalarka", this.wypalarka);
                            this.SqlOpenDml();
                        }
                        else {
                            this.SqlSetCommand(@"SELECT kraty.transm_wykonanie_stol(:_grupid::integer, :_id_kr_paczki::bigint, :_id_kr_paczki_spec::text, null::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );", 0);
                            this.SqlAddParameter("_id_kr_paczki", this.T[0]);
                            this.SqlAddParameter("_id_kr_paczki_spec", this.T[3]);
                            this.SqlAddParameter("_grupid", this.GRUPID[0]);
                            this.SqlAddParameter("_operator", this.OS[0]);
                            this.SqlAddParameterT<short>("_id_kr_paczki_repack", this.PACZKA[0]);
                            this.SqlAddParameter("_pila", this.pila);
                            this.SqlAddParameter("_spawanie", this.spawanie);
                            this.SqlAddParameter("_wypalarka", this.wypalarka);
                            this.SqlOpenDml();
                        }
                        // The toggles are cleared only after a confirmed write, so a declined
                        // prompt keeps the selection for the next run.
                        this.SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie", false);
                        
                        this.SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie", false);
                        
                        this.SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka", false);
                    }
                    
                    this.GRUPID = this.ReadView("GRUPID");
                    long grupid;
                    // GRUPID is read from the view on every path, so the list reloads for the
                    // current group; it is parsed as a whole
                    // number and anything non-numeric becomes SQL null rather than being spliced
                    // into the FROM text.
                    string grupidText = Convert.ToString(this.GRUPID[0], CultureInfo.InvariantCulture);
                    string grupidSql = long.TryParse(grupidText, NumberStyles.Integer, CultureInfo.InvariantCulture, out grupid)
                        ? grupid.ToString(CultureInfo.InvariantCulture)
                        : "null";
                    
                    // The column list after x must match what each function returns, and the two
                    // lists differ: only paczka_spawacz_v2 returns per-operation counts, names and
                    // is_edit.
                    if (this.PROCES[0] == 5 || this.PROCES[0] == 6) {
                        this.from = "" +
                            "\r\n            \t  kraty.paczka_spawacz2( " +
                            grupidSql + "::integer )\r\n            \t  x ( id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\t id_kr_zlec_spec bigint, id_kr_zlec_dodatki bigint, parametry character varying, ilosc integer, ilosc_wykonana integer,\r\n            \t      paczkanrdod character varying, repack boolean, icolor integer, sort text)\r\n            \t\t";
                    }
                    else {
                        this.from = "" +
                            "\r\n            \t  kraty.paczka_spawacz_v2( " +
                            grupidSql + "::integer )\r\n            \t  x (id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\tid_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,\r\n            \t\tilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)\r\n            \t\t";
                    }
                    
                    // Rows are ordered by the sort column returned by the function.
                    this.GridSelect("*", this.from, "", "", "", "", "sort");
                }
            }
            
            // This runs on every path except the empty-operation return, including when no package
            // id was read.
            this.GridFirstRec("PRR04SPAWACZ");
            
            this.PanelSetCurrentCell("PRR04SPAWACZ", "id_proc");
        }
    }
}
