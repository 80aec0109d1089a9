/*
 * Asks the user whether to run a diagnostic check for the month and year held in rokKal and mcKal.
 * On confirmation, it calls the database function diagnostyka.kontrola for that period and the
 * ksiegi value. The last argument is a module code chosen from nazFormatki, so one method serves
 * every screen it is attached to. A progress indicator wraps the database call, after which the
 * KA23 and KA23POZ grids are reloaded and a completion message is shown. Any other dialog answer
 * only shows a cancellation message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Diagnostyka
{
    public class DIAGNOSTYKA : AlgorBase
    {
		/// <summary>
		/// Works through the inherited fields r, m, opis and y, so their values stay set on the
		/// instance after the method returns.
		/// </summary>
		public void A00()
        {
			           this.r = this.ToInt(this.rokKal);
            this.m = this.ToInt( this.mcKal );


            // "Księgowość" only changes the prompt wording; it has no branch in the module chain
            // below, so it reaches the database with module code 0.
            if (nazFormatki == "Księgowość")
            {
                 this.opis="Czy uruchomić diagnostykę na " + this.MiesiacRok(this.m,this.r) + " ? ";
            }
            else
            {
                 this.opis = "Czy uruchomić diagnostykę modułu " + nazFormatki + " na " + this.MiesiacRok(this.m, this.r) + "  ?";
            }
            // The answer is kept in y and compared with 6 below; every other value ShowM returns
            // leads to the cancellation message.
            this.y = ShowM(this.opis, "Diagnostyka", 4, 1);
            
            // These are read again after the dialog, so the query uses rokKal and mcKal as they
            // stand once the user has answered.
            this.r = this.ToInt(this.rokKal);
            this.m = this.ToInt( this.mcKal );

            var ksiegiInt = this.ToInt(this.ksiegi);

            if (this.y == 6)
			{
				this.ProgressStart();
                // Each known module name selects a fixed code from 1 to 17, for example "Kasa"
                // gives 4 and "Kraty" gives 17. Names are compared exactly, so any other spelling
                // or case falls through to code 0. The SQL text differs only in that literal.
                if (nazFormatki == "Płace")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 1::int2) ");
                }
                else if (nazFormatki == "Kadry")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 2::int2) ");
                }
                else if (nazFormatki == "Bank")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 3::int2) ");
                }
                else if (nazFormatki == "Kasa")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 4::int2) ");
                }
                else if (nazFormatki == "Magazyn")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 5::int2) ");
                }
                else if (nazFormatki == "Narzędziownia")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 6::int2) ");
                }
                else if (nazFormatki == "Sprzedaż")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 7::int2) ");
                }
                else if (nazFormatki == "Finanse")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 8::int2) ");
                }
                else if (nazFormatki == "Zakup")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 9::int2) ");
                }
                else if (nazFormatki == "Wyposażenie")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 10::int2) ");
                }
                else if (nazFormatki == "Środki trwałe")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 11::int2) ");
                }
                else if (nazFormatki == "Opłaty")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 12::int2) ");
                }
                else if (nazFormatki == "Sekretariat")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 13::int2) ");
                }
                else if (nazFormatki == "Sprzęt i Transport")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 14::int2) ");
                }
                else if (nazFormatki == "Zamówienia")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 15::int2) ");
                }
                else if (nazFormatki == "Ocynkownia")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 16::int2) ");
                }
                else if (nazFormatki == "Kraty")
                {
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 17::int2) ");
                }
                else
                {
                    // Domyślny przypadek
                    this.SqlSetCommand(" SELECT diagnostyka.kontrola(:r::smallint, :m::smallint, :_ksiegi::int2, 0::int2) ");
                }

                // The names must match the :r, :m and :_ksiegi placeholders, and the SQL casts all
                // three to 16-bit integers, so the values have to fit that range.
                this.SqlAddParameter("r", r);
                this.SqlAddParameter("m", m);
                this.SqlAddParameter("_ksiegi", ksiegiInt);

                // The function's return value is not read by this method.
                this.SqlOpenDml();
                this.ProgressStop();
			 	// The grids are reloaded only after the call completes, so they show the database
			 	// state after the check.
			 	this.GridRefresh( "KA23" );
			 	this.GridRefresh( "KA23POZ" );
			 	ShowM( "Diagnostyka  na  " + MiesiacRok(m, r) + " zakończona", "Kontrola");
			}
		    else ShowM( "Diagnostyka anulowana", "Kontrola");
        }
    }
}
