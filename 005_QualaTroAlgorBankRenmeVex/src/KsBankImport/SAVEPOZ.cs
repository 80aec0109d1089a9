/*
 * Inserts one row into ks_bank_poz_temp from the values held in the shared TPoz table, then resets
 * TPoz to NULLs. A caller must fill TPoz slots 1 to 36 before calling A00, since A00 reads them
 * and then clears them.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.KsBankImport
{
public class SAVEPOZ : AlgorBase  
{


/// <summary>
/// Runs as a single pass: bind every parameter from TPoz, execute the insert, then empty TPoz.
/// </summary>
public void A00()
{
// The result of Data() is kept in d_ksi and bound to q33 (d_ksieg), so any value placed in
// TPoz[33] is never written.
d_ksi = Data();
// Placeholder qN lines up with TPoz[N], and q15 is cast to text on the SQL side.
s2=@"
            		INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, id_kontr_perso, mc, rok, dz_op, konto,
            		pozrap, pozyc, fz, rodz_zal, id_sl_sd, ndowo, kwota, nr_dowodu, opis, d_dowodu, koszty,
            		status, lporz, id_ks_waluta, kwotaw, bloka, anul, id_ks_oddzial, rok_kal, mc_kal,
            		data_kurs, nr_tabeli, kurs, lp_dz, data_dz, osoba, d_ksieg, d_sprzedazy, zlepr, ksiegi )
            		VALUES(:q1, :q2, :q3, :q4, :q5, :q6, :q7, :q8, :q9, :q10, :q11, :q12, :q13, :q14, :q15::text,
            		:q16, :q17, :q18, :q19, :q20, :q21, :q22, :q23, :q24, :q25, :q26, :q27, :q28, :q29, :q30,
            		:q31, :q32, :q33, :q34, :q35, :q36)
            	";
SqlSetCommand( s2 );
// Each generic type argument must match the value stored in its TPoz slot, and slot 0 is never
// read.
SqlAddParameterT<long>( "q1", TPoz[1] );
SqlAddParameterT<long>( "q2", TPoz[2] );
SqlAddParameterT<short>( "q3", TPoz[3] );
SqlAddParameterT<short>( "q4", TPoz[4] );
SqlAddParameterT<short>( "q5", TPoz[5] );
SqlAddParameterT<string>( "q6", TPoz[6] );
SqlAddParameterT<short>( "q7", TPoz[7] );
SqlAddParameterT<short>( "q8", TPoz[8] );
SqlAddParameterT<string>( "q9", TPoz[9] );
SqlAddParameterT<long>( "q10", TPoz[10] );
SqlAddParameterT<long>( "q11", TPoz[11] );
SqlAddParameterT<int>( "q12", TPoz[12] );
SqlAddParameterT<decimal>( "q13", TPoz[13] );
SqlAddParameterT<string>( "q14", TPoz[14] );
SqlAddParameterT<string>( "q15", TPoz[15] ) ;
SqlAddParameterT<DateTime>( "q16", TPoz[16] );
SqlAddParameterT<bool>( "q17", TPoz[17] );
SqlAddParameterT<short>( "q18", TPoz[18] );
SqlAddParameterT<short>( "q19", TPoz[19] );
SqlAddParameterT<long>( "q20", TPoz[20] );
SqlAddParameterT<decimal>( "q21", TPoz[21] );
SqlAddParameterT<bool>( "q22", TPoz[22] );
SqlAddParameterT<bool>( "q23", TPoz[23] );
SqlAddParameterT<long>( "q24", TPoz[24] );
SqlAddParameterT<short>( "q25", TPoz[25] );
SqlAddParameterT<short>( "q26", TPoz[26] );
SqlAddParameterT<DateTime>( "q27", TPoz[27] );
SqlAddParameterT<short>( "q28", TPoz[28] );
SqlAddParameterT<decimal>( "q29", TPoz[29] );
SqlAddParameterT<int>( "q30", TPoz[30] );
SqlAddParameterT<DateTime>( "q31", TPoz[31] );
SqlAddParameterT<string>( "q32", TPoz[32] );
SqlAddParameterT<DateTime>( "q33", d_ksi) ;
SqlAddParameterT<DateTime>( "q34", TPoz[34] );
SqlAddParameterT<string>( "q35", TPoz[35] );
SqlAddParameterT<short>( "q36", TPoz[36] );
// The insert runs here, after all 36 parameters are bound.
SqlOpenDml();
// There are 37 NULLs, covering indexes 0 to 36, so the next row starts from an empty table.
TPoz = Tabl(NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
}
}
}
