namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU3 : Algor.ReportBase
    {

		#region GENERATED CODE

		public BMR02DRU3()
		{
		}
		#endregion
	}
}
