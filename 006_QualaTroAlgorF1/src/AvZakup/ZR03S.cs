using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
    /// <summary>
    /// Handlers for reservation document actions; each except A01 refreshes the ZR03 grid for the
    /// current master record, then its counters.
    /// </summary>
    public class ZR03S : AlgorBase
    {
        /// <summary>
        /// Абонирование/резервация ТРУ по всем строкам документа "Заявка ТРУ (Предметы снабжения)" (АТП: ЗР02) 
        /// </summary>
        public void A01()
        {
            // Refreshes the ZR03S grid without a master id, so the whole list is reloaded.
            GridRefresh("ZR03S");
        }

        /// <summary>
        /// Аннулирование резервов ТРУ по всем строкам документа "Заявка ТРУ (Предметы снабжения)" (АТП: ЗР02) 
        /// </summary>
        public void A02()
        {
            // Reads the master id first; the grid refresh below uses its first element.
            R = ReadFieldMaster("id");

            GridRefresh("ZR03", R[0]);

            // Counters are refreshed after the grid so they reflect the reloaded rows.
            RefreshCounters("ZR03");
        }

        /// <summary>
        /// Анализ и формирование ЗР03S (Абонирование/резервирование товарно-материальных запасов)
        /// по не заказанной заявке на ТМЗ (ЗР02) 
        /// </summary>
        public void A07()
        {
            R = ReadFieldMaster("id");

            GridRefresh("ZR03", R[0]);

            RefreshCounters("ZR03");
        }

        /// <summary>
        /// Анализ резервов ТРУ по всем строкам ЗР03 (Абонирование/резервирование предметов снабжения)
        /// и формирование/пересчет сводной заявки на ТРУ (ЗР02S) по резервам
        /// </summary>
        public void A10()
        {
            R = ReadFieldMaster("id");

            GridRefresh("ZR03", R[0]);

            RefreshCounters("ZR03");

        }


        /// <summary>
        /// Исключить из резерва строки без остатка на вычитающих складах 
        /// </summary>
        public void A12()
        {
            R = ReadFieldMaster("id");

            GridRefresh("ZR03", R[0]);

            RefreshCounters("ZR03");

        }
    }
}
