/*
 * Static wrappers that let a control reach the period (year and month) logic of its owning MyForm.
 * Each form-based method casts the owner to Control and finds its form. It then calls
 * RKM_KsiegiModul for the module and passes form.TotalRKM[modul] to the matching form method: an
 * archive check (rm_archiw, rmKal_archiw) or a step to another period (rm_next, rmKal_next). A
 * null owner or missing form shows a message and returns true for archive checks or -1 for period
 * steps. RmKalArchiwDop skips the form and calls a database function directly.
 */
using System.Data;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine {
    using Eden.Src.Gui.Controls;
    using Eden.Src.Gui.Dialogs;
    using System.Windows.Forms;

    public static class RokMcHelper
    {

        /// <summary>
        /// owner must be a Control that sits on a MyForm; any other type makes a cast throw
        /// InvalidCastException. The two error paths return true, so callers cannot tell them apart
        /// from a true result of rm_archiw.
        /// </summary>
        public static bool RMArchiw(object owner, string modul, int xRok, int xMc)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (1)");
                return true;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (2)");
                return true;
            }

            // RKM_KsiegiModul runs for the module before TotalRKM[modul] is read, and every
            // form-based wrapper here keeps that order.
            form.RKM_KsiegiModul(modul);
            return form.rm_archiw(form.TotalRKM[modul], xRok, xMc);
        }

        /// <summary>
        /// Same checks as the four-argument overload, but passes xKsiegi on to the rm_archiw
        /// overload that takes it.
        /// </summary>
        public static bool RMArchiw(object owner, string modul, int xRok, int xMc, int xKsiegi)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (1)");
                return true;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (2)");
                return true;
            }

            form.RKM_KsiegiModul(modul);
            return form.rm_archiw(form.TotalRKM[modul], xRok, xMc, xKsiegi);
        }

        /// <summary>
        /// Same guards and messages as RMArchiw, but the result comes from rmKal_archiw.
        /// </summary>
        public static bool RMKalArchiw(object owner, string modul, int xRok, int xMc)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (1)");
                return true;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (2)");
                return true;
            }

            form.RKM_KsiegiModul(modul);
            return form.rmKal_archiw(form.TotalRKM[modul], xRok, xMc);
        }

        public static bool RMKalArchiw(object owner, string modul, int xRok, int xMc, int xKsiegi)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (1)");
                return true;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji RMArchiw (2)");
                return true;
            }

            form.RKM_KsiegiModul(modul);
            return form.rmKal_archiw(form.TotalRKM[modul], xRok, xMc, xKsiegi);
        }

        /// <summary>
        /// Short-circuit OR: module "F1" is checked only when the first call returns false. A true
        /// result for the given module skips the F1 call, and so does either error path, since both
        /// return true.
        /// </summary>
        public static bool RMArchiw2(object owner, string modul, int xRok, int xMc)
        {
            return (RMArchiw(owner, modul, xRok, xMc) || RMArchiw(owner, "F1", xRok, xMc));
        }

        /// <summary>
        /// Same fallback to "F1" as above, with xKsiegi passed to both calls.
        /// </summary>
        public static bool RMArchiw2(object owner, string modul, int xRok, int xMc, int xKsiegi)
        {
            return (RMArchiw(owner, modul, xRok, xMc, xKsiegi) || RMArchiw(owner, "F1", xRok, xMc, xKsiegi));
        }

        /// <summary>
        /// rmKal_next returns both the year and the month of the period move steps away. This
        /// method keeps only the year; mckal_next repeats the same call to get the month, so
        /// getting both takes two calls.
        /// </summary>
        public static int rokkal_next(object owner, string modul, int rok, int mc, int move)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji rokkal_next (1)");
                return -1;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji rokkal_next (2)");
                return -1;
            }

            form.RKM_KsiegiModul(modul);
            int xRok, xMc;
            form.rmKal_next(form.TotalRKM[modul], rok, mc, move, out xRok, out xMc);
            return xRok;
        }

        public static int mckal_next(object owner, string modul, int rok, int mc, int move)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji rokkal_next (1)");
                return -1;
            }

            var form = (MyForm) ((Control) owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji rokkal_next (2)");
                return -1;
            }

            form.RKM_KsiegiModul(modul);
            int xRok, xMc;
            form.rmKal_next(form.TotalRKM[modul], rok, mc, move, out xRok, out xMc);
            return xMc;
        }

        /// <summary>
        /// Works like rokkal_next but uses rm_next; mc_next is its month counterpart.
        /// </summary>
        public static int rok_next(object owner, string modul, int rok, int mc, int move)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji rok_next (1)");
                return -1;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji rok_next (2)");
                return -1;
            }

            form.RKM_KsiegiModul(modul);
            int xRok, xMc;
            form.rm_next(form.TotalRKM[modul], rok, mc, move, out xRok, out xMc);
            return xRok;
        }

        public static int mc_next(object owner, string modul, int rok, int mc, int move)
        {
            if (owner == null)
            {
                Messages.ShowMessage("Błąd w funkcji mc_next (1)");
                return -1;
            }

            var form = (MyForm)((Control)owner).FindForm();
            if (form == null)
            {
                Messages.ShowMessage("Błąd w funkcji mc_next (2)");
                return -1;
            }

            form.RKM_KsiegiModul(modul);
            int xRok, xMc;
            form.rm_next(form.TotalRKM[modul], rok, mc, move, out xRok, out xMc);
            return xMc;
        }

        /// <summary>
        /// Funkcja pomocniczo zbiorcza do rmkal_archiw_dop
        /// </summary>
        /// <returns>Realizacja funkcji zwraca true gdy zatwierdzenie okresu się powiodło, w przecinym przypadku false.</returns>
        /// <param name="mod">Modul</param>
        /// <param name="rKal">Rok kalendarzowy</param>
        /// <param name="mcKal">Miesiąc kalendarzowy</param>
        /// <param name="ksiegi">Księgi Rachunkowe</param>
        public static bool RmKalArchiwDop(string mod, int rKal, int mcKal, int ksiegi)
        {
            // Calls the PostgreSQL function rmkal_archiw_dop with the module as text and the year,
            // month and books as smallint, so each number must fit in smallint (at most 32767).
            // current_user fills the user argument on the server side. The scalar is unboxed
            // straight to bool, so a NULL result throws instead of giving false.
            using (IDbCommand cmd = DbFactory.GetCommand("select public.rmkal_archiw_dop(:mod::text,:rok_kal::smallint,:mc_kal::smallint,:ksiegi::smallint,current_user::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("mod", mod));
                cmd.Parameters.Add(DbFactory.GetDataParameter("rok_kal", rKal));
                cmd.Parameters.Add(DbFactory.GetDataParameter("mc_kal", mcKal));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ksiegi", ksiegi));
                return (bool)cmd.ExecuteScalar();
            }
        }
    }
}
