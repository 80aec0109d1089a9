namespace QualaTro.Algor.M1.SprzFunkcje
{
	#pragma warning disable 1591
	#region dictionary
	#endregion
	#pragma warning restore 1591
}
