/*
 * Copies selected permissions to another permission group after the user confirms. It first checks
 * that there are records, then asks for confirmation and takes the selected grid rows. The user
 * picks a target group from firma_grupy_upr, and the database function iksys.kopiuj_uprawnienia
 * does the copy. Grid AE09SPEC is then refreshed and completion is reported.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class BAE09SPECK : AlgorBase
    {
        public void A00()
        {
            this.il = base.RecCount();
            if (this.il > 0)
            {
                this.y = this.ShowM("Czy przekopiować zaznaczone uprawnienia do innej grupy ?", "Administracja", 4, 1);
                // The code continues only when the dialog returns 6.
                if (this.y == 6)
                {
                    this.st = this.GridSelRow();
                    if (this.IsEmpty(this.st))
                    {
                        // An empty selection is sent as "0" so the SQL call still receives a text
                        // argument.
                        this.st = "0";
                    }
                    this.grupa = "0";
                    this.grupa = this.MyInputBox("ComboBox", "Wybierz grupę uprawnień", this.grupa, "SELECT id as v,nazwa as k FROM firma_grupy_upr ORDER BY nazwa ");
                    // The copy is skipped if the user cancels the picker or leaves it empty.
                    if (!(this.grupa == "Cancel" || this.IsEmpty(this.grupa)))
                    {
                        base.SqlSetCommand("select iksys.kopiuj_uprawnienia(:_st :: text,:_id :: text)", 0);
                        this.SqlAddParameterT<string>("_st", this.st);
                        this.SqlAddParameterT<string>("_id", this.grupa);
                        base.SqlOpenDml();
                        base.GridRefresh("AE09SPEC");
                        base.ShowM("Przekopiowanie uprawnień zakończone.", "Administracja", 0, 0);
                    }
                }
            }
        }
    }
}
