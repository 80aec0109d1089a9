namespace QualaTro.Algor.P1.IxbeNia
{
    
    
    /// <summary>
    /// Сверка значения поля pdz13 со словарём Slownik
    ///Наиндекс:SqlField2[pdz13]	
    ///Proc:AlgorBase
    /// </summary>
    public class HR05V2BZ_pdz13 : QualaTro.Algor.AlgorBase
    {
     
        public void A02()
        {
        T   = (object[]) ReadField2("pdz13");   //  SqlField2 [pdz13]
        s   = DTVRead("Slownik", ToString(T[0]), 2);
        // True only when column 2 of the Slownik entry, keyed by the field's first value, equals
        // that value as an integer.
        result = (ToInt( s ) == ToInt(T[0])) ? true : false;

         }
}
}
