/*
 * Reads the status field; when its first value is true, warns that the list is locked and sets
 * result to false.
 */
namespace QualaTro.Algor.P1.GalroNix
{
	public partial class PN02 : AlgorBase
	{
        public void A06()
        {
            T = ReadField(new string[] { "status" });
            if (T[0])
            {
                ShowM("Lista zablokowana - nie można poprawiać", "Płace", 0, 2);
                result = false;
            }
        }//A06
    }
}
