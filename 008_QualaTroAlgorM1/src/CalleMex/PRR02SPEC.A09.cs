/*
 * Validates the grate form's fields before saving. ReadField loads fields into positional arrays.
 * Each failed check shows a message through ShowM and clears result, and the checks keep running,
 * so several messages can appear in one pass. The method only clears result and never sets it to
 * true. The rodzaj value picks a branch: RK needs a frame material, KZ/SZ needs a mat whose mesh
 * sizes come from the database, and KW/SW needs all mesh fields plus agreement between the
 * serrated flag and the connecting bar.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using System.Windows.Forms;


    //-----------------------------------------------------------------------------------------------
    public partial class PRR02SPEC : AlgorBase
    {
        public void A09()
        {
            // Later checks use these indexes: 0 rodzaj, 1 quantity, 2 length L, 3 width B, 4 and 5
            // the left and right side-plate sizes.
            T = ReadField("rodzaj", "ilosckrat", "dlugl", "szerb", "size_add_blachab_lewa", "size_add_blachab_prawa");

            // A zero quantity shows the message and clears result, like the other checks.
            if (T[1] == 0)
            {
                ShowM("Ilość musi być większa od zera", "Kraty", 0, 2);
                result = false;
            }

            if (T[2] == 0)
            {
                ShowM("Długość L musi być większa od zera", "Kraty", 0, 2);
                result = false;
            }

            if (T[3] == 0)
            {
                ShowM("Szerokość B musi być większa od zera", "Kraty", 0, 2);
                result = false;
            }

            // A side-plate size equal to B is rejected, and an empty size skips the check. With B
            // 500, a left plate of 500 fails and 480 passes.
            if (!IsEmpty(T[4]) && ToDecimal(T[4]) == ToDecimal(T[3]))
            {
                ShowM("Błędna wartość dla blachy bocznej lewej. \n\n Nie obcina sie blach " + ToString(ToDecimal(T[4])) + " na długość " + ToString(ToDecimal(T[3])), "Kraty", 0, 2);
                result = false;
            }

            if (!IsEmpty(T[5]) && ToDecimal(T[5]) == ToDecimal(T[3]))
            {
                ShowM("Błędna wartość dla blachy bocznej prawej. \n\n Nie obcina sie blach " + ToString(ToDecimal(T[5])) + " na długość " + ToString(ToDecimal(T[3])), "Kraty", 0, 2);
                result = false;
            }

            if (T[0] == "RK")
            {
                var img = ReadField("id_mg_slin_obram_gora", "id_mg_slin_obram_dol", "id_mg_slin_obram_lewa", "id_mg_slin_obram_prawa");
                // The nested ifs show the message only when all four frame material ids are empty;
                // any one filled is enough.
                if (IsEmpty(img[0]))
                    if (IsEmpty(img[1]))
                        if (IsEmpty(img[2]))
                            if (IsEmpty(img[3]))
                            {
                                ShowM("Podaj materiał", "Kraty", 0, 2);
                                result = false;
                            }

                // SaveField takes name/value pairs, so RK clears the mesh sizes and the bearing
                // and connecting ids even when validation failed.
                SaveField("oczkox", NULL, "oczkoy", NULL, "id_mg_slin_nosny", NULL, "id_mg_slin_laczacy", NULL);
            }

            if (T[0] == "KZ" || T[0] == "SZ")
            {
                TZ = ReadField("id_mg_slin_mata", "oczkox", "oczkoy", "nazwa");
                if (IsEmpty(TZ[0]))
                {
                    ShowM("Podaj matę", "Kraty", 0, 2);
                    result = false;
                }
                else
                {
                    // The mesh sizes come from the mat's indek: the text before the first x, with
                    // S4 or MZ removed, gives oczkox, and the text between x and / gives oczkoy.
                    // MZ30x40/2 gives 30 and 40.
                    s1 = " SELECT\tid_mg_slin_mat,\r\n            \t\t\t\t\t\tregexp_replace(split_part(sl.indek,'x',1),'S4|MZ','','g') as oczkox,\r\n            \t\t\t\t\t\tsplit_part(split_part(sl.indek,'x',2),'/',1) as oczkoy\r\n            \t\t\t\tFROM mg_slin sl\r\n            \t\t\t\tLEFT JOIN kraty.mg_slin_parametry p ON sl.id = p.id_mg_slin\r\n            \t\t\t\tWHERE sl.id = :_id_mata";
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>("_id_mata", TZ[0]);
                    SqlOpenQuery(0);
                    TM = ReadSelect(0);
                    // The fields are written only when a row is found; otherwise the earlier
                    // oczkox and oczkoy stay. The joined id_mg_slin_mat becomes the bearing id.
                    if (IsSelect)
                    {
                        SaveField("id_mg_slin_nosny", TM[0]);
                        SaveField("oczkox", TM[1]);
                        SaveField("oczkoy", TM[2]);
                    }
                }

                // The connecting id is cleared for KZ/SZ whether or not a mat was given.
                SaveField("id_mg_slin_laczacy", NULL);
            }

            if (T[0] == "KW" || T[0] == "SW")
            {
                TW = ReadField("oczkox", "oczkoy", "id_mg_slin_nosny", "id_mg_slin_laczacy", "serratedlacz");
                if (IsEmpty(TW[0]))
                {
                    ShowM("Podaj oczko X", "Kraty", 0, 2);
                    result = false;
                }

                if (IsEmpty(TW[1]))
                {
                    ShowM("Podaj oczko Y", "Kraty", 0, 2);
                    result = false;
                }

                if (IsEmpty(TW[2]))
                {
                    ShowM("Podaj nośny", "Kraty", 0, 2);
                    result = false;
                }

                if (IsEmpty(TW[3]))
                {
                    ShowM("Podaj łączący", "Kraty", 0, 2);
                    result = false;
                }
                else
                {
                    // Reads the first character of the connecting bar's indek. S marks a serrated
                    // bar, which must have the flag set.
                    SqlSetCommand(" SELECT substring(indek,1,1) FROM mg_slin WHERE id = :_id_laczacy ", 0);
                    SqlAddParameterT<long>("_id_laczacy", TW[3]);

                    SqlOpenQuery(0);
                    TL = ReadSelect(0);
                    if (TL[0] == "S" && !TW[4])
                    {
                        ShowM("Wybrano drut SERRATED a nie zaznaczono parametru Serr.Ł. \n Popraw", "Kraty", 0, 2);
                        result = false;
                    }
                }

                // This is the reverse check: with the flag set, the connecting bar must start with
                // S.
                if (TW[4])
                {
                    SqlSetCommand(" SELECT substring(indek,1,1) FROM mg_slin WHERE id = :_id_laczacy ", 0);
                    SqlAddParameterT<long>("_id_laczacy", TW[3]);
                    SqlOpenQuery(0);
                    TL = ReadSelect(0);
                    // When no row is found, TL becomes X, so the comparison below fails and the
                    // message is shown.
                    if (!IsSelect)
                        TL = Tabl("X");

                    if (TL[0] != "S")
                    {
                        ShowM("Wybierz właściwy płaskownik łączący typu SERRATED", "Kraty", 0, 2);
                        result = false;
                    }
                }
            }

            // icolor is written at the end, whatever result is.
            SaveField("icolor", 12);
        }
    }
}
