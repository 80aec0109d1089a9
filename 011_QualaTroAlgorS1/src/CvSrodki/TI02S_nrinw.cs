/*
 * When nrinw differs from its old value, looks up the st_stewi row with that number and stores its
 * id and nazwa, or clears both when no row matches.
 */
using System;
using System.Linq;
using QualaTro.Algor.S1;

namespace QualaTro.Algor.S1.CvSrodki
{
// ^^^^^^^^^^^^^^^^^^^ Generuj klasę w innym namespace

    public class TI02S_nrinw: AlgorBase           // <- zmien nazwe dla swojej klasy
    {
        public void A03()
        {
            T = ReadField2("nrinw");
            TOld = ReadFieldOld("nrinw");
            // The static object.Equals also treats two nulls as equal, so the lookup runs only on
            // a real change.
            if (!Equals(T[0], TOld[0]))
            {
                SqlSetCommand("select id, nazwa from st_stewi where nrinw=:nr");
                SqlAddParameterT<string>("nr", T[0]);
                SqlOpenQuery();
                R = ReadSelect();
                if( IsSelect )
                {
                    SaveField("id_st_stewi", R[0], "nazwa", R[1]);
                }
                else SaveField("id_st_stewi", DBNull.Value, "nazwa", DBNull.Value);
            }
        }
    }
}
