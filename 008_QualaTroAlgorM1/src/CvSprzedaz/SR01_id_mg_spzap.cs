/*
 * Works out a payment due date, term_p, for a sale document from its register and payment
 * settings. Return days from the payment record may first be saved into dni_zwrotki, but only when
 * idfirm equals "WPK". The due date is computed only when a contractor person is set and
 * dni_zwrotki is zero.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
 
namespace QualaTro.Algor.M1.CvSprzedaz
{
public class SR01_id_mg_spzap :  AlgorBase
{
public void A03()
{


	// Positions: 0 contractor person, 1 register, 2 document date, 3 payment record, 4 sale date,
	// 5 return days.
	base.TGr= base.ReadField2("id_kontr_perso","id_mg_rejestry","d_dowodu","id_mg_spzap","d_sprzedazy","dni_zwrotki");
	base.SqlSetCommand(@"
		SELECT coalesce(i_dni_platnosci,0)
			 , coalesce(data_licz,0)
		FROM mg_rejestry
		WHERE id = :id_r
		",0);
	this.SqlAddParameter("id_r",base.TGr[1]);
	base.SqlOpenQuery(0,null);
	base.TDr= base.ReadSelect(0);

	// Days fall back to the register's TDr[0]; the second column is set only when b_data is false
	// and i_dni is positive.
	base.SqlSetCommand(@"
		SELECT coalesce(i_dni,:dni)
			 , case when coalesce(b_data,false)=false and  coalesce(i_dni,0)>0 then i_dni
			   else null ::int  end
		FROM mg_spzap
		WHERE id = :id_sp
		",0);
	this.SqlAddParameter("dni",base.TDr[0]);
	this.SqlAddParameter("id_sp",base.TGr[3]);
	base.SqlOpenQuery(0,null);
	base.TDa= base.ReadSelect(0);

	if (!this.IsEmpty(base.TDa[1]) && (base.idfirm == "WPK"))
	{
		this.SaveField("dni_zwrotki",base.TDa[1]);
		// Updating TGr[5] too means a nonzero value skips the due-date step below.
		base.TGr[5]= base.TDa[1];
	}

	if((base.TGr[0] != 0) && (base.TGr[5] == 0))
	{
      		// Days come from the contractor's i_dnizaplaty, else TDa[0], else 0; with 14 days this
      		// gives document date plus 14 days and sale date plus 14 days.
      		base.s1 = @"
            		
            		SELECT :dat::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day',
            				  :dat2::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day'
            			FROM kontr_perso kp
            			JOIN kontr k ON kp.id_kontr = k.id AND kp.id = :id_k
            		";
		this.SqlSetCommand(base.s1);
		this.SqlAddParameter("i_dni",base.TDa[0]);
		this.SqlAddParameter("id_k",base.TGr[0]);
		this.SqlAddParameterT<DateTime>("dat",base.TGr[2]);
		this.SqlAddParameterT<DateTime>("dat2",base.TGr[4]);
		base.SqlOpenQuery(0,null);
		base.TData= base.ReadSelect(0);
		if(base.IsSelect)
		{
			// data_licz 1 uses the document-date result, 3 the sale-date result; any other value
			// saves nothing.
			if(base.TDr[1] == 1)
			{
				this.SaveField("term_p",base.TData[0]);
				return;
			}
			if(base.TDr[1] == 3)
			{
				this.SaveField("term_p",base.TData[1]);

			}
		}
		}
	}
}
}
