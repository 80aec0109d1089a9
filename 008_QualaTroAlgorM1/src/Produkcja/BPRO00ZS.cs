/*
 * Changes the status of the selected production record: the user picks a status code, for some
 * codes also a date, then produkcja.status is called with the record id, code and date. A
 * non-empty message from the database is shown, and the PRO00 grid is refreshed at that record.
 */
using QualaTro.Algor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00ZS : AlgorBase
    {
        public void A00()
        {
            base.T = (object)base.ReadField("id");
            // An empty id means no record is selected, so nothing happens.
            if (!this.IsEmpty(base.T[0]))
            {
                base.tabela = (object)"0";
                // Codes are sorted numerically through the int cast, so "100" comes after "20".
                base.tabela = this.MyInputBox("ComboBox", "Wybierz nowy status", base.tabela, " select p.kods as v,p.opis as k from  firma_slownik  f left join firma_slownik_poz  p on p.id_firma_slownik=f.id where f.kods='PROSTATUS' order by p.kods::int ");
                if (base.tabela == "Cancel" || this.IsEmpty(base.tabela))
                    return;
                // The database's current date is the default, so the other statuses are sent with
                // today.
                base.SqlSetCommand(" SELECT now()::date ");
                base.SqlOpenQuery();
                base.TData = (object)base.ReadSelect();
                base.data = base.TData[0];
                // Only codes "100" and "20" let the user change the date.
                if (base.tabela == "100" || base.tabela == "20")
                {
                    base.data = this.MyInputBox("DateTimePicker", "Wprowadź datę zakończenia", this.ToString(base.data), "");
                    if (base.data == "Cancel" || this.IsEmpty(base.data))
                        return;
                }
                base.SqlSetCommand("select produkcja.status(:id::bigint,:status::text,:data::date);");
                this.SqlAddParameterT<long>("id", base.T[0]);
                this.SqlAddParameterT<string>("status", base.tabela);
                this.SqlAddParameterT<DateTime>("data", base.data);
                base.SqlOpenQuery();
                base.KOM = (object)base.ReadSelect();
                // An empty result means there is no message to show.
                if (base.KOM[0] != "")
                    this.ShowM(base.KOM[0], "Komunikat", 0, 2);
                this.GridRefresh("PRO00", base.T[0]);
            }
        }
    }
}
