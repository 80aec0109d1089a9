/*
 * Calls mg.velsavik_nadruki_add for the id on the MR01 panel, executing it as DML rather than a
 * query.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;
using System.Xml.XPath;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
public class BMR01NADG:QualaTro.Algor.AlgorBase
{
	public void A00()
	{
		TMM=(Object[])ReadFieldPanel( new string[]{"MR01", "id" });
		SqlSetCommand(
			" SELECT mg.velsavik_nadruki_add(:_id_mg_velsavik::bigint) ");
		SqlAddParameterT<long>("_id_mg_velsavik",TMM[0]);
		SqlOpenDml();
		// Refreshed only after the call completes, so the grid reloads its data.
		GridRefreshMyForm( "MR01NAD" );
	}
}
}
