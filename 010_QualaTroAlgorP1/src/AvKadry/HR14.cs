/*
 * Form handlers for employment contracts: they mark a person with an open court-enforcement
 * seizure, check contribution flags and contract-type settings, and validate the contract through
 * a database function. A00, A05 and A10 all call A03, so the seizure label is redrawn each time
 * one of them runs. A03, A09 and A10 share fields such as TGr and TKom, and each method fills them
 * before reading them. Failed checks set result to false, while the authors-rights and
 * cost-percentage checks only warn.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR14 : AlgorBase
    {
        /// <summary>
        /// Algorytm przypisany do formularza  Umowy o pracę
        /// </summary>
        public void A00()
        {
            if (!Contains("WPK", idfirm)) HideTabs("HR14ZAD", true);
            
            font = Tabl("Courier New", 10, 0);
            color = "255;0;0";
            RunAlgor("PRDZ2", 0);
            A03();
        }

        /// <summary>
        /// Algorytm Enter
        /// </summary>
        public void A01()
        {
            font = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);
            color = "0;0;0";
            color1 = "255;0;0";
        }
        /// <summary>
        /// Aktywacja formularza
        /// </summary>
        public void A03()
        {
            font = Tabl("Courier New", 10, 0);
            color = "255;0;0";
            TGr = ReadFieldPanel("HR14", "id_ka_perso");
            if (!Equals(TGr[0], ""))
            { 
                // A row comes back only for a seizure record of this person whose d_zakon is
                // empty.
                SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_ka_perso ");
                SqlAddParameterT<long>("_ka_perso", TGr[0]);
                SqlOpenQuery();
                TKom = ReadSelect();
                if (IsSelect)
                {
                    if (TKom[0]) DrawString("Zajęcie komorniczo-sądownicze", "font", color,750,33);
                }
                else DrawString("                               ", "font", color, 750, 33);
                RefreshPcBox();
            }
        }
        /// <summary>
        /// Przed dodaniem rekordu
        /// </summary>
        public void A04()
        {
            rodz = GetToolStripValue("HR14", "HR14_rodzaj_um");
            rodz = ReadCombo("CBHR14R");
            // A combo value of "." means no contract kind has been chosen, so result is set to
            // false and the add is stopped.
            if (rodz==".") { ShowM("Przed dodaniem rekordu wybierz rodzaj umowy"); result = false; }
        }

        /// <summary>
        /// Po usunięciu rekordu
        /// </summary>
        public void A05()
        {
            A03();
        }
        
        public void A09()
        {
            r = IsNewRecord();
            TGr = ReadField2("id", "zus_wariant");
            // zus_wariant decides the contribution flags. 1 sets all nine true, 2 sets only zdrow
            // true, and 3 sets all of them false. Any other value leaves the flags as entered.
            if (TGr[1] == 1) //umowa o prace
            {
                SaveField("emer_p", true, "emer_z", true, "rent_p", true, "rent_z", true, "chor_p", true,
                    "wypadz", true, "zdrow", true, "fp", true, "fgsp", true);
            }
            else if (TGr[1] == 2) //umowa zlecenie
            {
                SaveField("emer_p", false, "emer_z", false, "rent_p", false, "rent_z", false, "chor_p", false,
                    "wypadz", false, "zdrow", true, "fp", false, "fgsp", false);
            }
            else if (TGr[1] == 3) //umowa o dzielo
            {
                SaveField("emer_p", false, "emer_z", false, "rent_p", false, "rent_z", false, "chor_p", false,
                    "wypadz", false, "zdrow", false, "fp", false, "fgsp", false);
            }
            T = ReadField("id_ka_zus_kod_poz","emer_p","emer_z", "rent_p", "rent_z", "chor_p","zdrow",
                "wypadz", "fp", "fgsp","id_ka_perso","id","rodzaj_um","proc_kuz");
            TOLD = ReadFieldOld("id_ka_perso");
            T1 = ReadField2("rodzaj_um", "proc_kuz");
            // T[1] to T[9] are the nine flags. If any flag is set and the insurance code is empty,
            // saving is refused. For example, variant 3 clears every flag, so an empty code
            // passes.
            if (IsEmpty(T[0]) && (T[1] || T[2] || T[3] || T[4] || T[5] ||
                T[6] || T[7] || T[8] || T[9]))
            {
                ShowM("Uzupełnij kod ubezpieczenia");
                result = false;
            }
            // The employee and employer flags must match for pension (T[1], T[2]) and for
            // disability (T[3], T[4]). For example, emer_p true with emer_z false fails.
            if (T[1] != T[2])
            {
                ShowM("Niepoprawne dane dla emerytalne pracownik,firma.");
                result = false;
            }
            if (T[3] != T[4])
            {
                ShowM("Niepoprawne dane dla rentowe pracownik,firma.");
                result = false;
            }
            // This runs only when the contract already had a person and that person is being
            // changed. Absences in ka_kurchb linked to this contract's id (T[11]) block the
            // change.
            if (!IsEmpty(TOLD[0]))
            {
                if (TOLD[0] != T[10])
                {
                    SqlSetCommand(" SELECT exists(select id from ka_kurchb where id_ka_umowa=:_id) ");
                    SqlAddParameter("_id", T[11]);
                    SqlOpenQuery();
                    TN = ReadSelect();
                    if (TN[0])
                    {
                        ShowM("Usuń najpierw nieobecności");
                        result = false;
                     }
                }
            }
            // These two checks only show a message and leave result unchanged. They fire for a
            // kind other than A with 50 percent costs, or for kind n with any nonzero percent.
            if (T1[0] != "A" && T1[1] == 50)
                ShowM("Umowa powinna być zarejestrowana jako Prawa Autorskie.");
            if (T1[0] == "n" && T1[1] != 0)
                ShowM("Błędny procent kosztów. Sprawdź.");
        }

        public void A10()
        {
            A03();
            okres=GetToolStripValue("HR14", "HR14_okresy_zatr");
            TI = ReadField("id");
            // The function receives the HR14_okresy_zatr toolbar value and the contract id. Any
            // non-empty text it returns is shown to the user.
            SqlSetCommand(" SELECT kadry.umowy_valid_insert(:_okres::text,:_id::bigint) ");
            SqlAddParameterT<long>("_id", TI[0]);
            SqlAddParameterT<string>("_okres", okres);
            SqlOpenQuery();
            TKom = ReadSelect();
            if (!IsEmpty(TKom[0]))
            {
                ShowM(TKom[0]);
                nameT = Tabl(TI[0]);
            }
        }
        
        public void A13()
        {   
            // Only the CBHR14R combo refreshes the HR14 grid. Other combos do nothing here.
            if (Combo=="CBHR14R")  GridRefresh("HR14");
        }
    }
}
