/*
 * Copies an accounting document by asking for its symbol and the start of a settlement account,
 * passing both with the current year, month and book settings to the database function
 * modulf1.przelewzo, and reporting the outcome in a message box.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF26 : AlgorBase
    {
        public void A00()
        {
            // Cleared so the symbol prompt opens blank rather than showing a previous entry.
            _sdowo = "";
            _sdowo = MyInputBox("TextBox", "Wprowadź symbol dowodu do przepisania", this._sdowo, "");
            // Cancel or a blank entry stops here, before any database call.
            if (_sdowo == "Cancel" || IsEmpty(_sdowo))
                return;
            // Prefills the account prompt with "20" as an editable default.
            _konto = "20";
            _konto = MyInputBox("TextBox", "Wprowadź początek konta rozrachunkowego", this._konto, "");
            if (_konto == "Cancel" || IsEmpty(_konto))
                return;
            SqlSetCommand(" SELECT modulf1.przelewzo(:_sd::varchar,:_kon::varchar,:r::smallint,:ks::smallint,:m::smallint,:rk::smallint,:mk::smallint);");
            SqlAddParameter("_sd", _sdowo);
            SqlAddParameter("_kon", _konto);
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlAddParameter("rk", rokKal);
            SqlAddParameter("mk", mcKal);
            SqlAddParameter("ks", ksiegi);
            SqlOpenQuery(0);
            // The cast to object[] throws if ReadSelect returns anything else.
            B = (object[])ReadSelect();
            // The first returned column picks the completion or failure message.
            if (B[0] == "")
                ShowM("Dopisywanie zakończone.", "Komunikat", 0, 0);
            else
                ShowM("Dopisywanie nie zostało wykonane.", "Komunikat", 0, 2);
        }
    }
}
