/*
 * When idfirm is KRA, refuses the record if kraty.mg_slin_parametry already has a row for its
 * id_mg_slin, showing a message and setting result to false, so a second parameter row is not
 * added.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
namespace QualaTro.Algor.M1.NorvoMex

{
    public class MS01KRATY : AlgorBase
    {
        public void A04()
        {

            T = (Object[])this.ReadField("id_mg_slin");
            // Other firms, or an empty id_mg_slin, skip the check and leave result unchanged.
            if (idfirm=="KRA" && !(IsEmpty(T[0] )))
            {

                this.SqlSetCommand(" SELECT exists (select 1 from kraty.mg_slin_parametry where id_mg_slin=:_id) ");
                this.SqlAddParameterT<long>("_id", T[0]);
                this.SqlOpenQuery();
                EXISTS = (Object[])this.ReadSelect();
                if (EXISTS[0])
	                 {
                    this.ShowM("Dany indeks może mieć tylko jedne parametry!!", "Magazyn", 0, 2);
                    result=false;
	                 }
            }
        }
    }
}
