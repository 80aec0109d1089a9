/*
 * Inserts one row into mg_serie, binding TSerie entries 0 to 4 to the statement's placeholders in
 * order.
 */
#pragma warning disable 0169, 0414, 0219, 1591

namespace QualaTro.Algor.M1.Cooler
{
    using System;

    public class ZAPISZSERIE : AlgorBase
    {
        public void A00()
        {

            this.s3 = @"
            	INSERT INTO mg_serie (id_mg_velsavik_pozycje, nr_seryjny_od, sztuk, nr_seryjny_do, nr_rejestracyjny)
            	VALUES (:s0, :s1, :s2, :s3, :s4)
            		";

                this.SqlSetCommand(s3);

            // Index n of TSerie feeds placeholder :sn, matching the column order of the INSERT.
            this.SqlAddParameterT<Int64>("s0", this.TSerie[0]);
            this.SqlAddParameterT<String>("s1", this.TSerie[1]);
            this.SqlAddParameterT<Int16>("s2", this.TSerie[2]);
            // This "s3" names the :s3 placeholder, not the s3 field holding the SQL text.
            this.SqlAddParameterT<String>("s3", this.TSerie[3]);
            this.SqlAddParameterT<String>("s4", this.TSerie[4]);
            
            this.SqlOpenDml();
        }
    }
}
