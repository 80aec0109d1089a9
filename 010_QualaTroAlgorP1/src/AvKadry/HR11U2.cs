/*
 * Runs panel checks and field fills on an employment record through the inherited panel and SQL
 * helpers. A00 hides every fixed component column, then shows and captions only those the
 * component query returns. A04 and A06 stop the step when the master record has a termination
 * date, except on master panel HR05V2. A05 fills the signing dates on the first record, or copies
 * the previous record's parameters onto a later one.
 */
using Microsoft.Win32;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    /// <summary>
    /// function:   VALIDATE on close of pn
    /// </summary>
    public class HR11U2 : AlgorBase
    {
        //PODSTAWIANIE NAZW I ID ZE SKLADNIKOW 
        public void A00()
        {
            // Every component column is hidden first, so only the columns returned by the query
            // below end up visible.
            HideColumn("wynmc", true);
            HideColumn("stawg", true);
            HideColumn("funmc", true);
            HideColumn("brygad", true);
            HideColumn("ds0mc", true);
            HideColumn("ds1mc", true);
            HideColumn("ds2mc", true);
            HideColumn("ds3mc", true);
            HideColumn("ds4mc", true);
            HideColumn("ds5mc", true);
            HideColumn("ds6mc", true);
            HideColumn("ds7mc", true);
            HideColumn("ds8mc", true);
            HideColumn("ds9mc", true);
            HideColumn("proc1", true);
            HideColumn("proc2", true);
            HideColumn("proc3", true);
            // This selects active components (status false or null) with root ka_angaze. When the
            // newest idfirm matches the regex list, bpedit must also be true. Column 0 is used as
            // the column name and column 1 as its caption.
            SqlSetCommand(@" SELECT kodskl, nazskl FROM pl_skladniki WHERE t_root='ka_angaze' AND coalesce(status,false)=false and case when 'PAN,PUP,ZUP,FAC,SOL'~(select idfirm from iksys.nf_cnf order by id desc limit 1   ) then bpedit else true end", 0);
            SqlOpenQuery(1);
            dynamic W;
            // SqlRead fills W with the next row from cursor 1, and the loop ends when no rows
            // remain.
            while (SqlRead(1, out W))
            {
                HideColumn(W[0], false);
                TextColumn(W[0], W[1]);
            }
        }

        // Nie zwalniany
        public void A04()
        {
            // HR05V2 as master skips the check entirely.
            if (MasterPanelName() == "HR05V2")
                return;
            DEND = (object[])ReadFieldMaster("d_end_umowy");
            // Any non-empty end date sets result to false, which stops the step.
            if (!IsEmpty(DEND[0]))
            {
                ShowM("Pracownik zwolniony - nie można  kontynuować angażu (sprawdź datę zwolnienia) ", "Komunikat");
                result = false;
            }
        }

        /// A05 - Nie nadpisuj daty umowy o pracę.
        public void A05()
        {
            // iRec is the current row position, where 0 means the first engagement. A negative
            // value matches neither branch, so nothing is saved.
            iRec = PosCP();
            if (iRec == 0)
            {
                // Pole puste, trzeba wprowadzić datę
                D = (object[])ReadFieldMaster("d_start");
                // Both d_podpis and d_angazu take the master's d_start.
                SaveField("d_podpis", D[0], "d_angazu", D[0]);
            }
            else if (iRec > 0)
            {
                // Na wydruku umowy musi się odwoływać do danych z pierwszego angażu
                // Niestety nasze parametry trzeba do drugiego angażu przepisać
                T = ReadCP(0, iRec - 1, "etatc", "etatn", "kategoria", "id_ka_stanowiska",
                    "wynmc", "stawg", "funmc", "brygad", "ds0mc",
                    "ds1mc", "ds2mc", "ds3mc", "ds4mc",
                    "ds5mc", "ds6mc", "ds7mc", "ds8mc", "ds9mc",
                    "proc1", "proc2", "proc3", "id_ka_zaszeregowanie",
                    "id_ka_tab_dod_funk", "grupa", "id_projekt_cnf", "id_koszyk_big_cnf",
                    "sub8", "sub4", "sub5"
                    );

                // T indices follow the ReadCP field order, with 29 fields taken from row iRec-1
                // (iRec 2 reads row 1). Adding a field requires the same position in both lists.
                SaveField("etatc", T[0], "etatn", T[1], "kategoria", T[2],
                    "id_ka_stanowiska", T[3],
                    "wynmc", T[4], "stawg", T[5], "funmc", T[6], "brygad", T[7],
                    "ds0mc", T[8], "ds1mc", T[9],
                    "ds2mc", T[10], "ds3mc", T[11],
                    "ds4mc", T[12], "ds5mc", T[13],
                    "ds6mc", T[14], "ds7mc", T[15],
                    "ds8mc", T[16], "ds9mc", T[17],
                    "proc1", T[18], "proc2", T[19], "proc3", T[20],
                    // Dla specyfikacji umowy o pracę
                    "id_ka_zaszeregowanie", T[21],
                    "id_ka_tab_dod_funk", T[22], "grupa", T[23],
                    "id_projekt_cnf", T[24],
                    "id_koszyk_big_cnf", T[25],
                    "sub8", T[26], "sub4", T[27],
                    "sub5", T[28]
                    );
            }

        }

        // Pracownik angażowany nie zwolniony ?
        public void A06()
        {
            // This is the same check as A04, but its message refers to editing rather than
            // continuing.
            if (MasterPanelName() == "HR05V2")
                return;
            DEND = (object[])ReadFieldMaster("d_end_umowy");
            if (!IsEmpty(DEND[0]))
            {
                ShowM("Pracownik zwolniony - nie można poprawiać angażu (sprawdź datę zwolnienia) ", "Komunikat");
                result = false;
            }
        }
    }
}
