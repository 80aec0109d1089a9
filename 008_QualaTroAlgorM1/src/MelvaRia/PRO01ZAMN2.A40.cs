using System.Windows.Forms;
using QualaTro.Algor;
#region шаблон using

#endregion

#pragma warning disable 0219, 0168, 0649, 180, 169

namespace QualaTro.Algor.M1.MelvaRia
{
    /// <summary>
    /// Обработка нажатия кнопки для проводки "Walidacja" в приложении "Zamowienia odbiorcow. MelvaRia"
    /// </summary>
    public partial class PRO01ZAMN2 : AlgorBase
    {
        public void A40()
        {
            // Проверка заказа на стадию
            // отправляем запрос
            SqlSetCommand(@" SELECT coalesce(status,0) > 0 or icolor2 is not null or coalesce(status,0) = -1 or coalesce(status_d,0) = 1 FROM mg_zam_obce WHERE id = :_id ");
            SqlAddParameterT<long>("_id", idprojekt);
            SqlOpenQuery();
            // читаем ответ
            
            S = ReadSelect();
            // The first query returns one boolean: true when status is above zero or -1, status_d
            // is 1, or icolor2 is set; a null status counts as 0.
            if ((S[0] as dynamic))
            {
                // если заказ находится на стадии (находится в работе)
                 ShowM("Zamówienia nie można już poprawiać", "Komunikat", 0, 2); //заказу ничего не нужно делать
                result = false;
                return;
            }
            //получаем id из панели значений проекта
            TG = ReadFieldPanel(new[] { "PRO01ZAMN1", "id" });
            // The validation runs on the id read from the PRO01ZAMN1 panel, not on idprojekt used
            // for the stage check above.
            SqlSetCommand(@" SELECT produkcja.zam_insert_validuj(:_id::bigint) ");
            SqlAddParameterT<long>("_id", TG[0]);

            SqlOpenQuery();

            VAL = ReadSelect();

            // An empty string from the database function means validation passed; any other text
            // is shown and blocks the action.
            if (VAL[0] as dynamic != "")
            {
                ShowM(VAL[0], "Komunikat", 0, 2);
                result = false;
            }
            
           
           
        }
        
    }
}
