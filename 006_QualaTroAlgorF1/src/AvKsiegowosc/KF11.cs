/*
 * Draws a help panel for copying accounting documents and fills in default source and target
 * periods. A00 draws a title, two separator lines and numbered instructions, then copies the
 * current year, month and book into the source fields. It asks the database function ksiegi_next
 * for the following period. If the returned month is -101, it uses the next year and month 1
 * instead. Target fields are set only when the resulting month is not "0".
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KF11:AlgorBase
    {
        public void A00()
		{
            font = Tabl("Tahoma", 16, 1);
            font1 = Tabl("Tahoma", 10, 1);
            color = "78;65;135";
            color1 = "0;0;0";
            DrawString("Przepisywanie dowodów księgowych", "font", color, 280,30);

            // The lines at y 320 and 380 frame a band above the instructions, which start at y 400
            // and step down 25 units each.
            DrawLine(color1, 1, 30, 320,950, 320);
            DrawLine(color1, 1, 30, 380, 950, 380);
            DrawString("1. W panelu 'Przepisanie z' należy uzupełnić dane dokumentu księgowego którego chcemy przepisać.", "font1", color1, 20, 400);
            DrawString("2. W panelu 'Przepisanie do' należy uzupełnić do jakiego okresu należy przepisać dokument oraz do jakiego symbolu dowodu.", "font1", color1, 20, 425);
            DrawString("3. W panelu 'Parametry przepisania' można dodatkowo określić czy:", "font1", color1, 20, 450);
            DrawString("a - Czy 'Data dowodu' ma zostać przesunięta o różnice wybranych miesięcy", "font1", color1, 40, 475);
            DrawString("b - Czy 'Data VAT' ma zostać przesunięta o różnice wybranych miesięcy", "font1", color1, 40, 500);
            DrawString("c - Czy 'Termin płatności' ma zostać przesunięty o różnice wybranych miesięcy", "font1", color1, 40, 525);
            DrawString("d - Czy dokument ma zostać przepisany z zapisami przeciwnymi do istniejących", "font1", color1, 40, 550);
             
            // The current period is kept in p_ fields, so the same values feed both the source
            // fields and the query parameters.
            p_rokKal = rokKal;
            p_mcKal = mcKal;
            p_ksiegi = ksiegi;

            SetValue("rok_o", ToString(p_rokKal));
            SetValue("mc_o", ToString(p_mcKal));
            SetValue("ksiegi_o", ToString(p_ksiegi));

            SqlSetCommand(" SELECT * FROM public.ksiegi_next(1::int,'F1'::text,:_rok::smallint,:_mc::smallint,:_ksiegi::smallint); ", 0);
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();
            TKSI = ReadSelect();
            // Only the first row is read, and positions 0, 1 and 4 give the target year, month and
            // book.
            TKS = TKSI[0];
            p_rokKal2 = TKS[0];
            p_mcKal2 = TKS[1];
            p_ksiegi2 = TKS[4];
                        
            if (ToString(p_mcKal2) == "-101")
            {
                 // The array follows the same layout as the ksiegi_next row, so indexes 0, 1 and 4
                 // work unchanged; year 2024 gives 2025, month 1 and the same book.
                 SqlSetCommand(" SELECT array[:_rok::smallint+1,1::smallint,:_rok::smallint+1,1::smallint,:_ksiegi::smallint]; ", 0);
                SqlAddParameterT<short>("_rok", p_rokKal);
                SqlAddParameterT<short>("_ksiegi", p_ksiegi);
                SqlOpenQuery();
                TKSI = ReadSelect();
                TKS = TKSI[0];
                p_rokKal2 = TKS[0];
                p_mcKal2 = TKS[1];
                p_ksiegi2 = TKS[4];

                if (ToString(p_mcKal2) != "0")
                {
                    SetValue("rok_n", ToString(p_rokKal2));
                    SetValue("mc_n", ToString(p_mcKal2));
                    SetValue("ksiegi_n", ToString(p_ksiegi2));
                }
            }
            else
            {
                if (ToString(p_mcKal2) != "0")
                {
                    SetValue("rok_n", ToString(p_rokKal2));
                    SetValue("mc_n", ToString(p_mcKal2));
                    SetValue("ksiegi_n", ToString(p_ksiegi2));
                }
            }
            
        }
    }
}
