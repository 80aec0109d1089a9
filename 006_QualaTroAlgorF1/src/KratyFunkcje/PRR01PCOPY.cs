using System;
using System.Linq;
using CallTarget = System.Object;
using Context = System.Object;
using Core = System.String;
using Data = System.Object;
using i = System.UInt32;
using Integer = System.Int32;
using Inttype = System.Int64;
using String = System.String;
using tt = System.DateTime;
using va = System.Object;
using WimpMain = System.Object;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable RedundantCast
// ReSharper disable RedundantNameQualifier
// ReSharper disable JoinDeclarationAndInitializer
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable PossibleNullReferenceException
// ReSharper disable RedundantJumpStatement
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantTypeArgumentsOfMethod
// ReSharper disable RedundantUsingDirective
// ReSharper disable SpecifyACultureInStringConversionExplicitly
// ReSharper disable UnusedParameter.Local



namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01PCOPY : AlgorBase
    {
        /// <summary>
        /// Copies the selected quote or order through the database procedure, passing its current
        /// kind so the copy keeps it.
        /// </summary>
        public void A00()
        {
            il = RecCount();

            // With an empty list there is no selected record, so nothing is read, run or
            // refreshed.
            if (il > 0)
            {
                TGr = ReadField("id", "rodzaj");

                SqlSetCommand(" SELECT kraty.kopiujoferpotw( 'kraty.kro_zlec_ofer'::text, :_id::bigint, :rodzaj::text ) "); // uruchamiam procedure kopiujaca rekord tablicowy

                SqlAddParameter("_id", TGr[0]);
                // Index 1 is "rodzaj" because ReadField returned the fields in the order they were
                // requested.
                SqlAddParameter("rodzaj", TGr[1]);
                SqlOpenDml();

                // The list is reloaded so the new row shows up.
                GridRefresh("PRR01P");
            }
        }
        
        /// <summary>
        /// Duplicates the selected record as a new quote: copy_record overwrites "rodzaj" with 'O'
        /// in the copy.
        /// </summary>
        public void A80()
        {
            il = RecCount();

            if (il > 0)
            {
                TGr = ReadField("id", "rodzaj");

                // The query matches only the selected id, so exactly one row is copied.
                s1 = @"select replic.copy_record('kraty.kro_zlec_ofer'::character varying, id, array['rodzaj']::character varying[], array['O'::text]::character varying[])
            	       from kraty.kro_zlec_ofer
            	       where id=:idd";

                SqlSetCommand(s1);
                SqlAddParameter("idd", TGr[0]);
                SqlOpenDml();

                GridRefresh("PRR01P");
            }
        }

     
    }
}
