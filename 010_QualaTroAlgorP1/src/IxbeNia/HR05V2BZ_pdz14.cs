namespace QualaTro.Algor.P1.IxbeNia
{
    
    
    /// <summary>
    /// Сверка значения поля pdz14 со словарём Slownik
    ///Наиндекс:SqlField2[pdz14]	
    ///Proc:AlgorBase
    /// </summary>
    public class HR05V2BZ_pdz14 : QualaTro.Algor.AlgorBase
    {
     
        public void A02()
        {
        T   = (object[]) ReadField2("pdz14");   //  SqlField2 [pdz14]
        s   = DTVRead("Slownik", ToString(T[0]), 2);
        // Same check as pdz13: the field's first value is both the Slownik lookup key and the
        // expected column 2 integer.
        result = (ToInt( s ) == ToInt(T[0])) ? true : false;

         }
}
}
