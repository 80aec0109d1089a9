using System;
using System.IO;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.Utils
{
    /// <summary>
    /// The panel definitions file edprimo.dat (a1/a6/a7/grid_colors) that DalvofenBuilder reads
    /// at login.
    /// </summary>
    public static class EdPrimoHelper
    {
        /// <summary>
        /// True when edprimo.dat is there; when it is missing it is written from the iksys tables
        /// (DalvofenBuilder.WriteIksys, which keeps its own rule on who may write it).
        /// </summary>
        public static bool EnsureEdPrimoExists()
        {
            var fileName = DalvofenBuilder.GetEdprimoFileName();
            if (File.Exists(fileName))
            {
                return true;
            }

            try
            {
                DalvofenBuilder.WriteIksys(null, DbFactory.CurrConn);
            }
            catch (Exception ex)
            {
                Messages.ShowError("Nie udało się utworzyć pliku " + fileName, ex);
                return false;
            }

            if (!File.Exists(fileName))
            {
                Messages.ShowError("Brak pliku definicji " + fileName, "Logowanie");
                return false;
            }
            return true;
        }
    }
}
