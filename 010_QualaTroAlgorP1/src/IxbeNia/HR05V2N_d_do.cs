/*
 * Rejects a range whose d_do value is earlier than its d_od value by showing a message and setting
 * result to false.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2N_d_do : AlgorBase
    {
         public void A02()
        {
            DN=ReadField(new string[]{"d_od","d_do"});
            // If either field is empty, no comparison runs and result is left unchanged.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                if (DN[1]<DN[0])
                {
                    ShowM("Zakres dat nieprawidłowy","Komunikat",0,3);
                    result=false;
                }
            } 
        }
    }
}
