/*
 * Picks a document id from the first of three panel variables present, prints the document in
 * TKlient[36] copies, then archives it and may post it with SQL. The id is kept both as the view
 * value :FAKT_id and in FAKT_id/FAKT_panel, which the closing SQL step reads. When TKlient[1] is
 * "K", each copy prints a "Było" pass and then a "Winno być" pass.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFasnotaks
{
    public partial class FASNOTAKS : ReportBase
    {
        public void A00()
        {
            // Panels are checked in a fixed order, so SR01 takes precedence when several are set.
            if (IsVar("SR01.id"))
            {
                SaveView(":FAKT_id", GetVar("SR01.id"));
                FAKT_panel = "SR01";
                FAKT_id = GetVar("SR01.id");
            }
            else if (IsVar("PKPREJ4.id_mg_sprzedaz"))
            {
                SaveView(":FAKT_id", GetVar("PKPREJ4.id_mg_sprzedaz"));
                FAKT_panel = "PKPREJ4";
                FAKT_id = GetVar("PKPREJ4.id_mg_sprzedaz");
            }
            else if (IsVar("PKPREJ3.id_mg_sprzedaz"))
            {
                SaveView(":FAKT_id", GetVar("PKPREJ3.id_mg_sprzedaz"));
                FAKT_panel = "PKPREJ3";
                FAKT_id = GetVar("PKPREJ3.id_mg_sprzedaz");
            }
            // If no panel variable matched, FAKT_id keeps its earlier value, and nothing prints
            // when that is empty.
            if (IsEmpty(FAKT_id))
                return;

            suma = 0m;
            nagl = true;
            PartAdd();

            RunAlgor(raportShort, 90);

            if (!IsEmpty(TKlient[81]))
            {
                TPath = GetPath(0);
                EmfToSpoolStream(TPath + TKlient[81], "LogoEMF");
            }

            TOrder = Tabl(28);
            TKumul = Tabl(0);
            i_egz = TKlient[36];
            // Index of the last copy: for example, 3 copies give nstr 2, so new pages follow
            // copies 0 and 1 only.
            nstr = i_egz - 1;
            orgkop = "ORYGINAŁ";

            for (int e = 0; i_egz > e; e++)
            {
                if (TKlient[1] != "K")
                {
                    tytRaport = "NOTA KSIĘGOWA Nr ";
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                    SqlSorti("t", TOrder, TKumul, 11);
                    // Only the first section rendered sees "ORYGINAŁ"; every later section sees
                    // "KOPIA".
                    orgkop = "KOPIA";
                    A20();
                }
                else
                {
                    nap_selekt = "Było";
                    // Set to false here for the "Było" pass and to true at the "Winno być" pass.
                    var_selekt = false;
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                    SqlSorti("t", TOrder, TKumul);
                    LineMove(1, 3);
                    nap_selekt = "Winno być";
                    var_selekt = true;
                    orgkop = "KOPIA";
                    SqlSorti("t", TOrder, TKumul);
                    A20();
                    LineMove(1, 3);
                    LineMove(1, 3);

                }
                if (nstr != e)
                {
                    nap_selekt = "Było";
                    orgkop = "KOPIA";
                    nagl = true;
                    NowaStronaF();
                    PartAdd();
                }
            }

            tn = RMArchiw2("M1", TKlient[56], TKlient[57]);
            if (TKlient[38] && !tn)
            {
                // Uses the same :FAKT_id name that was saved to the view at the start.
                SqlSetCommand("SELECT  mg.faktura_dekretuj( :FAKT_id )", 0);
                SqlOpenDml();
                if (FAKT_panel == "SR01")
                    GridRefresh("SR01", FAKT_id);
            }
        }
    }
}
