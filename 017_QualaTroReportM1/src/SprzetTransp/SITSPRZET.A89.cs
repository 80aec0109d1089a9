using SB = QualaTro.Algor.ReportBase;
namespace QualaTro.Report.M1.SprzetTransp
{   /// <summary>
    /// Сведения о наличии Транспортных Средств 
    /// Основание: РД 31.20.16-94 гл.7.2, гл.7.3
    /// </summary>
    public partial class SITSPRZET : SB
    {   /// <summary>
        /// Сведения о наличии Транспортных Средств 
        /// Основание: РД 31.20.16-94 гл.7.2, гл.7.3
        /// </summary>
        public void A89()
        {   // Создадим отчет Формат табличный, поля разделены запятой
            c = ",";
            // Маска - форматная строка первой строки отчета
            rtf0 = "|5XXX|4XXXXXXXXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXX|";
            // Маски 2-4 строк отчета
            rtf1 = "|4XXX|4XXXXXXXXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXX|";
            rtf2 = "|4XXX|4XXXXXXXXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXX|";
            rtf3 = "|4XXX|4XXXXXXXXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXX|";
            // Число колонок которые должны быть сформированы в строках отчета
            maxkol = 3;
            // Дополнительные колонки
            ikol = maxkol + 10;
            // ----------------------------------------------------------
            // Формируем записи с информацией заполнения ТС
            dynamic e = maxkol;
            // Runs 10 times (e goes 3..12), appending one extra column to each mask per pass, so
            // every mask ends with 10 added fields.
            while (e < ikol)
            {
                rtf0 = rtf0 + "5XXXXXXXXi|";
                rtf1 = rtf1 + "6#.##|";
                rtf2 = rtf2 + "6#.##|";
                // Unlike the other masks, this last row's added fields end with '!' instead of
                // '|'.
                rtf3 = rtf3 + "6#.##!";
                e = e + 1;
            }
            // The widening must follow the loop, which reads the old value. Borders and fonts
            // below then span all 13 columns: 3 base plus 10 extra.
            maxkol = maxkol + 10;
            // Печать строк 
            Rtf("p00", rtf0);
            // The p21 and p22 rows reuse the header mask rtf0, so they share its column layout.
            Rtf("p21", rtf0);
            Rtf("p22", rtf0);
            Rtf("p01", rtf1);
            Rtf("p02", rtf2);
            Rtf("p03", rtf3);

            FormatRow("p21", 4, 0, 0, 2, 2);
            FormatRow("p22", 1, 0, 0, 2, 2);
            FormatRow("p01", 0, 0, 0, 2, 2);
            FormatRow("p02", 4, 0, 0, 2, 2);
            FormatRow("p03", 0, 0, 0, 2, 2);
            // Линии под и над строками
            TopBorder("p21", 0, maxkol, 1, 2);
            TopBorder("p22", 0, maxkol, 1, 2);
            TopBorder("p01", 0, maxkol, 1, 2);
            TopBorder("p02", 0, maxkol, 1, 2);
            TopBorder("p03", 0, maxkol, 1, 2);
            BottomBorder("p21", 0, maxkol, 1, 2);
            BottomBorder("p22", 0, maxkol, 1, 2);
            BottomBorder("p01", 0, maxkol, 1, 2);
            BottomBorder("p02", 0, maxkol, 1, 2);
            BottomBorder("p03", 0, maxkol, 1, 2);
            // Формат колонки
            int i = 0;
            // Uses the widened maxkol, so all 13 columns get a font. Only p02 and p03 get weight
            // 1.
            while (maxkol > i)
            {
                FontColumn("p00", i, "Tahoma", 8, 0);
                FontColumn("p21", i, "Tahoma", 8, 0);
                FontColumn("p22", i, "Tahoma", 8, 0);
                FontColumn("p01", i, "Tahoma", 8, 0);
                FontColumn("p02", i, "Tahoma", 8, 1); // полужирн.
                FontColumn("p03", i, "Tahoma", 8, 1); // полужирн.
                i = i + 1;
            }
            // Runs only after every mask, format, border and font is set.
            GetReportV();
        }
    }
}
