/*
 * Reads a start date and today's date from the database, shows both in a progress cursor, runs
 * ReadNBPRateTableMc, then resets the cursor and refreshes grid HR20DRWAL.
 */
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Kadry {
public class BHR20DRWALIMP : AlgorBase 
{

public void A00()
{ 
    SqlSetCommand(@" SELECT iksys.kurs_walut_data_brak(); ");
    SqlOpenQuery();
    TW = ReadSelect();
    data = TW[0];

    SqlSetCommand(@" SELECT now()::date ");
    SqlOpenQuery();
    TData = ReadSelect();
    datamax = TData[0];

    SetCursor(2, "Import kursów", "Importowanie tabeli kursów od dnia " + data + " do dnia " + datamax, 2);

    ReadNBPRateTableMc("A",1);

    // Called with no arguments once the import returns, to reset the cursor set earlier.
    SetCursor();
    GridRefresh("HR20DRWAL");
} // of proc A00
}// of class BHR20DRWALIMP
}// of namespace
