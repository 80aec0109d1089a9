/*
 * Moves report definitions between databases with psql's \copy and the replic and iksys database
 * functions, driven by user input prompts. A01 takes a "|"-separated list of idents and has
 * replic.export_one stage rows from ks_rap_def and ks_rap_poz into tab_rep_exp under one
 * reference, then copies those rows to a ';'-delimited file. A02 clears the tab_rep_imp tables,
 * loads such a file into tab_rep_imp and calls replic.import_one with a reference. A11 and A12
 * pass the work to iksys.copy_rachunek_wynikow in COPY and PASTE modes. Each input prompt ends the
 * method when it returns "Cancel" or an empty value.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.A1.AdminProces
{
    public class RAPWYNCOPY : AlgorBase
    {
        /// <summary>
        /// Raw ident input. A01 splits it on "|", so "AA|BB" gives two idents, while A11 passes it
        /// unsplit.
        /// </summary>
        private dynamic _identX;
        private dynamic _pathfile;
        /// <summary>
        /// Export/import reference. It defaults to the current date as yyyyMMdd followed by "_001".
        /// </summary>
        private dynamic _referencja;
        /// <summary>
        /// psql meta-command text handed to ProcesStart_PSQL together with the bin directory.
        /// </summary>
        private dynamic command;

        public void A00()
        {
            // Only the second directory assignment is in effect when ProcesStart_PSQL runs.
            this.directory = "K:\\devuser\\postgresql-8.2.20-1\\pgsql\\bin";

            this.directory = "K:\\build\\eden\\exe\\postgresql-8.2.20-1\\bin";
            this.command = "\\copy (select * from mg_jmiar) to D:/mmm5.txt with delimiter ','";
            this.ProcesStart_PSQL(this.directory, this.command);
        }

        public void A01()
        {
            this._identX = "AA";
            this._identX = this.MyInputBox("TextBox", "Wprowadź identyfikator raportu ", this._identX, "");
            if (this._identX == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._identX))
            {
                return;
            }
            this._referencja = this.DataNowS("yyyyMMdd") + "_001";
            this._referencja = this.MyInputBox("TextBox", "Wprowadź referencje ", this._referencja, "");
            if (this._referencja == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._referencja))
            {
                return;
            }
            this._rok = 2010;
            this._mc = 1;
            // Deleting rows for this reference first means a rerun with the same reference starts
            // from an empty set in tab_rep_exp.
            this.SqlSetCommand(" DELETE FROM tab_rep_exp WHERE referencja=:_referencja ");
            this.SqlAddParameter("_referencja", this._referencja);
            this.SqlOpenDml();
            this.c = "|";
            // Each loop pass takes one segment by index, so "AA|BB" runs the loop for AA and then
            // for BB.
            this.iCount = this.SplitCount(this._identX, this.c);
            for (int i = 0; i < this.iCount; i++)
            {
                this._ident = this.Split(this._identX, this.c, i);
                this.SqlSetCommand(" SELECT id FROM ks_rap_def WHERE ident=:_ident AND nrkop is null ");
                this.SqlAddParameter("_ident", this._ident);
                // The ids land in result slot 0. The command set next is reused for every row read
                // from that slot, and only _id is added inside the loop.
                this.SqlOpenQuery(0);
                this.SqlSetCommand(" SELECT replic.export_one(:_rok::smallint, :_mc::smallint, :_tabela, :_id::bigint, :_referencja )");
                this.SqlAddParameter("_rok", this._rok);
                this.SqlAddParameter("_mc", this._mc);
                this.SqlAddParameter("_tabela", "ks_rap_def");
                this.SqlAddParameter("_referencja", this._referencja);
                dynamic xR;
                while (this.SqlRead(out xR) == true)
                {
                    this.SqlAddParameter("_id", xR[0]);
                    this.SqlOpenDml();
                }
                this.SqlSetCommand(" SELECT id FROM ks_rap_poz WHERE ident=:_ident AND nrkop is null ");
                this.SqlAddParameter("_ident", this._ident);
                // Slot 1 is used for the position ids so that the slot stays readable while each
                // export_one call runs through slot 2.
                this.SqlOpenQuery(1);
                dynamic objs;
                while (this.SqlRead(1, out objs) == true)
                {
                    // The export command and all its parameters are set again for each row, since
                    // slot 1 is still being read.
                    this.SqlSetCommand(" SELECT replic.export_one(:_rok::smallint, :_mc::smallint, :_tabela, :_id::bigint, :_referencja )");
                    this.SqlAddParameter("_rok", this._rok);
                    this.SqlAddParameter("_mc", this._mc);
                    this.SqlAddParameter("_tabela", "ks_rap_poz");
                    this.SqlAddParameter("_referencja", this._referencja);
                    this.SqlAddParameter("_id", objs[0]);
                    this.SqlOpenQuery(2);
                }
            }
            // The regex match on version() yields '9.1' only for a 9.1 server. Every other version
            // maps to '9.5' and selects the matching psql bin directory.
            this.SqlSetCommand(" SELECT case when version()~'PostgreSQL 9.1'::text then '9.1'::text else '9.5'::text end");
            this.SqlOpenQuery(0);
            this.W = (object[])this.ReadSelect(0);
            this._wersja = this.W[0];
            if (this._wersja == "9.1")
            {
                this.directory = "K:\\build\\eden\\exe\\postgresql-9.1\\bin";
            }
            else
            {
                this.directory = "K:\\build\\eden\\exe\\postgresql-9.5\\bin";
            }
            // The reference is embedded as a literal because \copy runs in a separate psql
            // process. Its single quotes are doubled, so a'b becomes a''b.
            this.select = " SELECT * FROM tab_rep_exp WHERE referencja='" + Convert.ToString(this._referencja).Replace("'", "''") + "'";
            this._pathfile = @"k:\kopiowanie_tabel\KS_RAP.TXT";
            this._pathfile = this.MyInputBox("TextBox", "Podaj ścieżke.", this._pathfile, "");
            if (this._pathfile == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._pathfile))
            {
                return;
            }
            // The path is quoted the same way. The ';' delimiter matches the one A02 reads back.
            this.command = "\\copy (" + this.select + ") to '" + Convert.ToString(this._pathfile).Replace("'", "''") + "' with delimiter ';'";
            this.ProcesStart_PSQL(this.directory, this.command);
            this.ShowM("Funkcja dopisania raportu do pliku została zakończona.", "Administracja", 0, 0);
        }

        public void A02()
        {
            this._pathfile = "k:/kopiowanie_tabel/KS_RAP.TXT";
            this._pathfile = this.MyInputBox("TextBox", "Podaj ścieżke do pliku.", this._pathfile, "");
            if (this._pathfile == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._pathfile))
            {
                return;
            }
            this._referencja = this.DataNowS("yyyyMMdd") + "_001";
            this._referencja = this.MyInputBox("TextBox", "Wprowadź referencje ", this._referencja, "");
            if (this._referencja == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._referencja))
            {
                return;
            }
            // Both import tables are emptied before the load, so tab_rep_imp holds only rows from
            // this file when import_one runs.
            this.SqlSetCommand(" DELETE FROM tab_rep_imp ");
            this.SqlOpenDml();
            this.SqlSetCommand(" DELETE FROM tab_rep_imp_idy ");
            this.SqlOpenDml();
            this.SqlSetCommand(" SELECT case when version()~'PostgreSQL 9.1'::text then '9.1'::text else '9.5'::text end");
            this.SqlOpenQuery(0);
            this.W = (object[])this.ReadSelect(0);
            this._wersja = this.W[0];
            this.tabela = "tab_rep_imp";
            this.directory = "";
            this.command = "";
            if (this._wersja == "9.1")
            {
                this.directory = "K:\\build\\eden\\exe\\postgresql-9.1\\bin";
                // Apart from a trailing space, both branches build the same command, and only the
                // psql directory differs.
                this.command = "\\copy " + this.tabela + " from '" + Convert.ToString(this._pathfile).Replace("'", "''") + "' with delimiter ';' ";
            }
            else
            {
                this.directory = "K:\\build\\eden\\exe\\postgresql-9.5\\bin";
                this.command = "\\copy " + this.tabela + " from '" + Convert.ToString(this._pathfile).Replace("'", "''") + "' with delimiter ';'";
            }
            this.ProcesStart_PSQL(this.directory, this.command);
            this._rok = 2010;
            this._mc = 1;
            // The call is issued after the \copy into tab_rep_imp, with the same fixed year and
            // month values that A01 used when exporting.
            this.SqlSetCommand(" SELECT replic.import_one(:_rok::smallint, :_mc::smallint, false, false, :_referencja )");
            this.SqlAddParameter("_rok", this._rok);
            this.SqlAddParameter("_mc", this._mc);
            this.SqlAddParameter("_referencja", this._referencja);
            this.SqlOpenDml();
            this.ShowM("Funkcja dopisania raportu z pliku została zakończona.", "Administracja", 0, 0);
        }

        public void A11()
        {
            this._identX = "AA";
            this._identX = this.MyInputBox("TextBox", "Wprowadź identyfikator raportu ", this._identX, "");
            if (this._identX == "Cancel")
            {
                return;
            }
            if (this.IsEmpty(this._identX))
            {
                return;
            }
            // The whole input goes in as one text argument, so any "|" separators reach the
            // function unsplit.
            this.SqlSetCommand(" SELECT iksys.copy_rachunek_wynikow(:_ident::text,'COPY'::text); ");
            this.SqlAddParameter("_ident", this._identX);
            this.SqlOpenDml();
            this.ShowM("Wyeksportowano raporty " + this._identX, "Administracja", 0, 0);
        }

        public void A12()
        {
            this.k = this.ShowM("Czy wkopiować raporty wyników ?", "Komunikata", 4, 1);
            // The paste runs only when ShowM returns 6. Any other answer leaves the method without
            // touching the database.
            if (this.k == 6)
            {
                this.SqlSetCommand(" SELECT iksys.copy_rachunek_wynikow(''::text,'PASTE'::text); ");
                this.SqlOpenDml();
                this.ShowM("Funkcja dopisania została zakończona.", "Administracja", 0, 0);
            }
        }
    }
}
