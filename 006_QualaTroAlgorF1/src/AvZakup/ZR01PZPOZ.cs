/*
 * Runs checks and refresh steps for documents shown in the ZR01PZ panel. A01 and A03 are
 * identical: each looks up id_mg_aslin for the warehouse selected in the panel and stores it in a
 * view field. A04, A06 and A11 run the same two checks before an add, a change and a delete: first
 * whether the document's month is closed, then whether its linked ks_faz invoice is locked. A
 * failed check shows a message and sets result to false. A10 and A12 refresh the related grids,
 * run algorithm 3 of ZR01PZ and then refresh the ZR01PZ box.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR01PZPOZ : AlgorBase
    {
        /// <summary>
        /// Holds the row read in A01 or A03, which is then used in the same method; declared
        /// dynamic so TMAG[0] can be passed to SaveView without a cast.
        /// </summary>
        private dynamic TMAG;

        public void A01()
        {
            {
                // Element 0 of the returned array is the warehouse id that is bound to the query
                // below.
                Tid_mg_magazyny = (object[])(ReadFieldPanel(new string[] { "ZR01PZ", "id_mg_magazyny" }));
            };
            {
                SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id=:_id ");
            };
            {
                // The id is bound as a long to the :_id placeholder in the SQL text.
                SqlAddParameterT<long>("_id", Tid_mg_magazyny[0]);
            };
            {
                SqlOpenQuery();
            };
            {
                // Only one column is selected, so element 0 of this row is id_mg_aslin.
                TMAG = (object[])ReadSelect(0);
            };

            // When the lookup returns no row, nothing is written to the view.
            if (IsSelect)
            {
                {
                    SaveView(":SR01VELSAVIK.id_mg_aslin", TMAG[0]);
                };
            };

        }


        /// <summary>
        /// Repeats the steps of A01 exactly.
        /// </summary>
        public void A03()
        {
            {
                Tid_mg_magazyny = (object[])(ReadFieldPanel(new string[] { "ZR01PZ", "id_mg_magazyny" }));
            };
            {
                SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id=:_id ");
            };
            {
                SqlAddParameterT<long>("_id", Tid_mg_magazyny[0]);
            };
            {
                SqlOpenQuery();
            };
            {
                TMAG = (object[])ReadSelect(0);
            };

            if (IsSelect)
            {
                {
                    SaveView(":SR01VELSAVIK.id_mg_aslin", TMAG[0]);
                };
            };

        }

        /// <summary>
        /// Check run before adding a document. The closed-month check runs first, and the invoice
        /// lock is checked only when it passes.
        /// </summary>
        public void A04()
        {
            {
                DN3 = (object[])(ReadFieldMaster(new string[] { "id_ks_faz", "rok", "mc" }));
            };
            {
                // The rok and mc values are converted to integers for RMArchiw.
                r = ToInt(DN3[1]);
            };
            {
                m = ToInt(DN3[2]);
            };
            {
                // A true result means the month is treated as closed, so the add is refused.
                TN = RMArchiw("M1", r, m);
            };

            // Jak dokument w zablokowanym miesiącu to nie wolno go dodawac
            if (TN)
            {
                {
                    ShowM("Dokument jest w zamkniętym miesiącu - dodawanie  zablokowane ", "Magazyn", 0, 2);
                };
                {
                    result = false;
                };
                // Returning here skips the invoice query, so at most one message is shown.
                return;
            };

            // With no linked invoice id, no query runs and this method leaves result unchanged.
            if (!IsEmpty(DN3[0]))
            {
                {
                    SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ");
                };
                {
                    // Here the value is bound without a type, while A06 and A11 bind the same
                    // parameter as long.
                    SqlAddParameter("_id_ks_faz", DN3[0]);
                };
                {
                    SqlOpenQuery();
                };
                {
                    TBlok = (object[])ReadSelect(0);
                };

                {
                    // For example, bloka_dekr true gives a = 1, which shows the message and sets
                    // result to false; any other value gives a = 0, and the method ends without a
                    // message.
                    a = (TBlok[0] == true) ? 1 : 0;
                };
                if (a == 1)
                {
                    {
                        {
                            ShowM("Nie można dodawać dokumentu. Faktura zadekretowana.", "Rejestracja faktur", 0, 2);
                        };
                        {
                            result = false;
                        };
                    };
                };
            };

        }




        /// <summary>
        /// Same checks as A04, run before a change; only the message texts differ.
        /// </summary>
        public void A06()
        {
            {
                DN3 = (object[])(ReadFieldMaster(new string[] { "id_ks_faz", "rok", "mc" }));
            };
            {
                r = ToInt(DN3[1]);
            };
            {
                m = ToInt(DN3[2]);
            };
            {
                TN = RMArchiw("M1", r, m);
            };

            // Jak dokument w zablokowanym miesiącu to nie wolno go popawic
            if (TN)
            {
                {
                    ShowM("Dokument jest w zamkniętym miesiącu - poprawa zablokowana", "Magazyn", 0, 2);
                };
                {
                    result = false;
                };
                return;
            };

            if (!IsEmpty(DN3[0]))
            {
                {
                    SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ");
                };
                {
                    SqlAddParameterT<long>("_id_ks_faz", DN3[0]);
                };
                {
                    SqlOpenQuery();
                };
                {
                    TBlok = (object[])ReadSelect(0);
                };

                {
                    a = (TBlok[0] == true) ? 1 : 0;
                };
                if (a == 1)
                {
                    {
                        {
                            ShowM("Nie można poprawiać dokumentu. Faktura zadekretowana.", "Rejestracja faktur", 0, 2);
                        };
                        {
                            result = false;
                        };
                    };
                };
            };

        }
        /// <summary>
        /// Same checks as A04, run before a delete; only the message texts differ.
        /// </summary>
        public void A11()
        {
            {
                DN3 = (object[])(ReadFieldMaster(new string[] { "id_ks_faz", "rok", "mc" }));
            };
            {
                r = ToInt(DN3[1]);
            };
            {
                m = ToInt(DN3[2]);
            };
            {
                TN = RMArchiw("M1", r, m);
            };

            // Jak dokument w miesiącu zablokoworanym to nie wolno go skasować
            if (TN)
            {
                {
                    ShowM("Dokument jest w zamkniętym miesiącu - kasowanie zablokowane ", "Magazyn", 0, 2);
                };
                {
                    result = false;
                };
                return;
            };

            if (!IsEmpty(DN3[0]))
            {
                {
                    SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ");
                };
                {
                    SqlAddParameterT<long>("_id_ks_faz", DN3[0]);
                };
                {
                    SqlOpenQuery();
                };
                {
                    TBlok = (object[])ReadSelect(0);
                };

                {
                    a = (TBlok[0] == true) ? 1 : 0;
                };
                if (a == 1)
                {
                    {
                        {
                            ShowM("Nie można kasować dokumentu. Faktura zadekretowana.", "Rejestracja faktur", 0, 2);
                        };
                        {
                            result = false;
                        };
                    };
                };
            };

        }

        /// <summary>
        /// Refresh sequence. The master id is read first so the ZR01PZ grid is refreshed with that
        /// record's id. The ZR01PZFZ grid follows, then algorithm 3 runs, and the box is refreshed
        /// last.
        /// </summary>
        public void A10()
        {
            //  Potrzebne żeby sie przesunęło

            {
                T = (object[])(ReadFieldMaster(new string[] { "id" }));
            };
            {

                GridRefresh("ZR01PZ", T[0]);
            };
            {
                GridRefresh("ZR01PZFZ");
            };
            {
                // Runs only after both grids are refreshed.
                RunAlgor("ZR01PZ", 3);
            };
            {
                RefreshPcBox("ZR01PZ");
            };

        }

        /// <summary>
        /// Same sequence as A10, except that ZR01PZFZ is refreshed through GridRefreshMyForm
        /// instead of GridRefresh.
        /// </summary>
        public void A12()
        {
            //  Potrzebne żeby sie przesunęło

            {
                T = (object[])(ReadFieldMaster(new string[] { "id" }));
            };
            {

                GridRefresh("ZR01PZ", T[0]);
            };
            {
                GridRefreshMyForm("ZR01PZFZ");
            };
            {
                RunAlgor("ZR01PZ", 3);
            };
            {
                RefreshPcBox("ZR01PZ");
            };

        }
    }
}
