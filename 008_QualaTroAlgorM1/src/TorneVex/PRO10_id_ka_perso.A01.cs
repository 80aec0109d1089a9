using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
    public partial class PRO10_id_ka_perso : AlgorBase
    {
        // Procedura, class.AlgorFun=A01
        public void A01()
        {
            // Pobranie parametrów touchedfield, class.AlgorFun=A01
            // Read field touchedfield, class.AlgorFun=A01
            TT1=(object[])ReadField("id_ka_perso"); // 1 zmiana
        }
    }
}
