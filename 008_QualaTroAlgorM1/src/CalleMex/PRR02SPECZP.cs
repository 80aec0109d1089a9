using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
/// <summary>
/// Screen handlers: A00 draws the prompt and unlocks _pole, A01 only unlocks it, A02 refreshes the
/// master grid.
/// </summary>
public class PRR02SPECZP: AlgorBase
{
  public void A00(){
      font = Tabl("Courier New", 14, 1);
      color = "0;0;125";
      DrawString("Wybierz pole do zmiany","font",color,70,30);
      EditIsEdit("_pole",true);

	

  }  //end A00

  public void A01(){
      EditIsEdit("_pole",true);

	

  }  //end A01

  public void A02(){
      // The grid is looked up by the master panel's name each time.
      panel = MasterPanelName();
      GridRefresh(panel);

	

  }  //end A02

}  //end class PRR02SPECZP 

}  //end namespace
