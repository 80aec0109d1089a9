/*
 * Static entry points that keep one current instance each of KratyPalety, KratyPaczki,
 * Kalkulator_Prasy and KratyRenmeVex and forward calls to them. The Init, connect and Oblicz
 * methods replace the stored instance, so the Open, insert, delete and split calls act on
 * whichever instance was created last and need an Init first. Kalkulacja_OBLKM wraps the
 * Kalkulator_Prasy calculation in a database row lock: it checks the lock, takes it, runs the
 * calculation and releases the lock in a finally block.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using System.Data;
using System;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Eden.Src.Src;

namespace Eden.Src.AlgorEngine
{
    public static class KratyHelper
    {
        /// <summary>
        /// Each field holds the most recent instance. Before the matching Init, the forwarding
        /// calls throw NullReferenceException on the null field.
        /// </summary>
        private static KratyPalety kratyPalety;
        private static KratyPaczki kratyPaczki;
        private static Kalkulator_Prasy kalkulatorPrasy;
        private static KratyRenmeVex kratyRenmeVex;

        public static void KratyPaletyInit(MyControlPanel controlPanel, string ocynkKlient)
        {
           kratyPalety = new KratyPalety(controlPanel, ocynkKlient);
        }

        public static void KratyPaletyOpen()
        {
            kratyPalety.PaletyOpen();
        }

        public static void KratyPaletyUtw1()
        {
            kratyPalety.PaletaInsert();
        }

        public static void KratyPaletyDel1()
        {
            kratyPalety.PaletaDelete();
        }

        public static void KratyPaczkiInit(MyControlPanel controlPanel)
        {
            kratyPaczki = new KratyPaczki(controlPanel);
        }

        public static void KratyPaczkiOpen()
        {
            kratyPaczki.PaczkiOpen();
        }

        public static void KratyPaczkiUtw1()
        {
            kratyPaczki.PaczkaInsert();
        }

        public static void KratyPaczkiDel1()
        {
            kratyPaczki.PaczkaDelete();
        }

        public static void KratyPaczkiIle1()
        {
            kratyPaczki.RozdzielIlosc();
        }

        public static void KratyRenmeVexInit(IKratySqlHelper engine)
        {
            kratyRenmeVex = new KratyRenmeVex(engine);
        }

        public static void KratyPolacz(IKratySqlHelper engine , string stringConnection)
        {
            // Each connect call builds a fresh KratyRenmeVex, replacing any instance set by
            // KratyRenmeVexInit.
            kratyRenmeVex = new KratyRenmeVex(engine);
            kratyRenmeVex.KratyPolacz(stringConnection);
        }

        public static void KratyPolaczDBLink(IKratySqlHelper engine, string stringConnection)
        {
            kratyRenmeVex = new KratyRenmeVex(engine);
            kratyRenmeVex.KratyPolaczDBLink(stringConnection);
        }

        public static void ObliczKrateMate(MyControlPanel controlPanel, bool oferta)
        {
            // A new calculator is built on each call and kept, so a later Kalkulacja_OBLKM reuses
            // it.
            kalkulatorPrasy = new Kalkulator_Prasy(controlPanel, oferta);
            kalkulatorPrasy.ObliczKrateMate(controlPanel, oferta);
        }

        public static void ObliczZgrzewane(MyControlPanel controlPanel, bool oferta)
        {
            kalkulatorPrasy = new Kalkulator_Prasy(controlPanel, oferta);
            kalkulatorPrasy.ObliczZgrzewane(controlPanel, oferta);
        }

        public static void Kalkulacja_OBLKM(MyControlPanel controlPanel, long idKrZlec, bool oferta)
        {
            // blokada
            bool result = true;
            // The oferta flag picks the table the lock refers to: kraty.kro_zlec for true,
            // kraty.kr_zlec for false.
            string zlec = oferta ? "kraty.kro_zlec" : "kraty.kr_zlec";

            // The two-argument lockrow call checks the lock. result starts true, so a query that
            // returns no row also counts as locked.
            using (IDbCommand command = DbFactory.GetCommand(" select iksys.lockrow(:_from, :_id::bigint) "))
            {
                command.Parameters.Add(
                    DbFactory.GetDataParameter("_from", zlec));
                command.Parameters.Add(
                    DbFactory.GetDataParameter("_id", idKrZlec));

                try
                {
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        // The result of this check is read into result, and an already locked row
                        // (true, as in KratyPaczki) stops the calculation below. A read error shows
                        // a message and leaves result true, so it stops the calculation too.
                        if (dr.Read())
                        {
                            // If the value does not parse as a boolean, e.g. an empty string from
                            // a null, TryParse sets result to false and the calculation goes
                            // ahead.
                            Boolean.TryParse(dr[0].ToString(), out result);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.lockrow() ", true);
                }
            }

            if (result)
            {
                Messages.ShowMessage("Zlecenie zajęte.");
                return;
            }

            // Takes the lock with true. If this fails, the method returns before calculating, so
            // no release is attempted.
            using (IDbCommand command = DbFactory.GetCommand(" select iksys.lockrow(true, :_from, :_id::bigint) "))
            {
                command.Parameters.Add(
                    DbFactory.GetDataParameter("_from", zlec));
                command.Parameters.Add(
                    DbFactory.GetDataParameter("_id", idKrZlec));

                try
                {
                    command.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy insert w iksys.lockrow() ", true);
                    return;
                }
            }

            // An existing calculator is reused with whatever it was built with, but the current
            // controlPanel and oferta are still passed to the call.
            if (kalkulatorPrasy == null)
            {
                kalkulatorPrasy = new Kalkulator_Prasy(controlPanel, oferta);
            }
            // The release below runs even if the calculation throws.
            try
            {
                kalkulatorPrasy.Kalkulacja_OBLKM(idKrZlec, controlPanel, oferta);
            }
            finally
            {
                // The release runs after the calculation; a failure here is only reported.
                using (IDbCommand command = DbFactory.GetCommand(" select iksys.lockrow(false, :_from, :_id::bigint) "))
                {
                    // Same table name and id as when locking, so false releases the row taken
                    // above.
                    command.Parameters.Add(
                        DbFactory.GetDataParameter("_from", zlec));
                    command.Parameters.Add(
                        DbFactory.GetDataParameter("_id", idKrZlec));

                    try
                    {
                        command.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy delete w iksys.lockrow() ", true);                    
                    }
                }
            }
        }
    }
}
