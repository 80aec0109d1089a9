using QualaTro.Algor;



namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02_MAPA : AlgorBase
    {
        public  void  A00()
        {
            // Sets up the maps with false before they are shown; A01 and A33 rely on this setup.
            MyMapsInit(false);
            return;
        }	//A	/PRR02_MAPA/A00/
        public  void  A01()
        {
            MyMapsView();
            return;
        }	//A	/PRR02_MAPA/A01/	Klik [+], mapa z warstwami
        /// <summary>
        /// Shows the same layered view as A01.
        /// </summary>
        public  void  A33()
        {
            MyMapsView();
            return;
        }	//A	/PRR02_MAPA/A33/	Powrot z linii poziomych
    }

}
