/*
 * Saves one or more template files as large objects in ks_opisy_druk, labelled with the rodz and
 * wersja fields, and shows a message after each successful write.
 */
using System;
using System.Linq;
using System.IO;

namespace QualaTro.Algor.F1.Finanse
{
    public class BKS15A : AlgorBase
    {
        public void A00()
        {
            T = ReadField(new string[] { "id", "rodz", "wersja", "path_wzor" });

            if (!IsEmpty(T[0]))
            {
                // A '|' marks a list of paths. Each existing file is written with position -1 and
                // a label ending in a counter of existing files, so two found files get 1 and 2.
                // Missing files are skipped and don't advance the counter.
                if (((string)T[3]).Contains("|"))
                {
                    int i = 0;
                    foreach (string item in T[3].Split('|'))
                    {
                        if (File.Exists(item))
                        {
                            i++;
                            long poz = 0;
                            poz = T[0];
                            opis = T[1] + Coalesce(T[2], "") + i.ToString();

                            if (LargeObjectWrite("ks_opisy_druk", -1, item, true, opis, true))
                            {
                                ShowM("Zapisane");
                            }
                        }
                    }
                    // Returning here keeps the list from also being treated as one path below.
                    return;
                }

                path = T[3];

                if (File.Exists(path)) //jeżeli plik istnieje
                {
                    // A single path is written at the record's id, with no counter suffix.
                    long poz = T[0];
                    opis = T[1] + Coalesce(T[2], "");

                    if (LargeObjectWrite("ks_opisy_druk", poz, path, true, opis, true))
                    {
                        ShowM("Zapisane");
                    }
                }
            }
        }
    }
}
