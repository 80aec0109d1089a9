/*
 * Recalculates net and gross amounts when the price changes: A01 stores the price as it was, and
 * A03 compares it with the current one before recomputing.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class KSUMOWYSPEC_cena : AlgorBase
    {
        public void A01()
        {
            TOLD = ReadField("cena");
        }
        public void A03()
        {
            T = ReadField("ilosc", "cena", "id_sl_vat");
            
            // Recalculation happens only when the price differs from the value read in A01, so A01
            // must run first.
            if( !Equals( TOLD[0], T[1] ) )
            {
                knetto = Round( T[0] * T[1], 2 );
                SaveField( "netto", knetto );
                
                SqlSetCommand( " SELECT st_vat_n FROM sl_vat WHERE id=:idd " );
                SqlAddParameterT<long>( "idd", T[2] );
                SqlOpenQuery();
                T1 = ReadSelect();
                // With no matching VAT row, T1 falls back to Tabl(0).
                if( base.IsSelect == false ) T1 = Tabl( 0 );
                svat = ToDecimal( T1[0] );
                
                // Gross is net plus the rate taken as a percentage, for example 100.00 at rate 23
                // gives 123.00.
                kw = Round( knetto + svat * knetto / 100, 2 );
                SaveField( "brutto", kw );
            }
        }
    }
}
