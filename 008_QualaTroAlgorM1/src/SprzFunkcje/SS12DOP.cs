/*
 * Asks whether to add new items to the selected price list. On confirmation it collects a start
 * date, defaulting to the database's current date, and prepares a parameterised query over mg_ceny
 * rows for price list 9 that have a price and are already in effect.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class SS12DOP : AlgorBase
    {
        
        public void A00()
        {
            TId = ReadField("id", "nazwa", "opis");
            k = ShowM(this, "Czy dopisać nowe pozycje do cennika " + TId[1] + "?", "Sprzedaż", 4, 1);
            if (k == 6)
            {
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery();
                TData = ReadSelect(0);
                data = TData[0];
                // The picker starts at today's date from the query above; a "Cancel" or empty
                // result ends the method.
                data = MyInputBox("DateTimePicker", "Wprowadź datę początku obowiązywania cennika", ToString(data), "");
                
                    if (data == "Cancel" || IsEmpty(data))
                        return;
                    
                s1 = @"
            			SELECT :d, id_mg_cennik, id_mg_slin, id_mg_jmiar, nazwa
            			FROM mg_ceny
            			WHERE id_mg_cennik = 9 AND cena is not null AND d_od <=(select now()::date)
            			GROUP BY id_mg_cennik, id_mg_slin, id_mg_jmiar, nazwa
            		";
                SqlSetCommand(s1);
                // Binds the chosen date to :d, so each returned row carries it as its first
                // column.
                SqlAddParameter("d", data);
            }
        }
    }
}
