/*
 * Writes one row of collected values into the ks_dekret_temp table. A00 puts the INSERT text in s1
 * and hands it to SqlSetCommand. It then binds 65 named parameters from TDekr slots 1 to 65, each
 * with the type of its column, and runs the statement through SqlOpenDml. Finally it rebuilds
 * TDekr from NULL values. TDekr is the state shared with the code that fills it, so that code has
 * to set the slots before A00 is called.
 */
using System;
using EKR = QualaTro.Algor.BankRenmeVex.KsBankImport.SAVEDEKR;
#region Collections
using generic = System.Collections.Generic;
using STRG = System.Collections.Generic.List<string>;
using DCM = System.Collections.Generic.Dictionary<string, decimal>;
using sDCM = System.Collections.Generic.SortedDictionary<string, decimal>;
using DIC = System.Collections.Generic.Dictionary<string, int>;
using dDIC = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, int>>;
using sDIC = System.Collections.Generic.SortedDictionary<string, int>;
using DSTR = System.Collections.Generic.Dictionary<string, string>;
using dDSTR = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>;
using sDSTR = System.Collections.Generic.SortedDictionary<string, string>;
#endregion

namespace QualaTro.Algor.BankRenmeVex.KsBankImport
{
    public partial class SAVEDEKR : AlgorBase
    {
        /// <summary>
        /// Slot 0 of TDekr is never read here, because parameters come only from slots 1 to 65.
        /// Anything placed in slot 0 does not reach the table.
        /// </summary>
        public void A00()
        {
            // The placeholder names :w1 to :w65 in this text must match the names passed to
            // SqlAddParameterT below. The column list and the VALUES list must also keep the same
            // count of 65.
            s1 =
                @"
                  INSERT INTO ks_dekret_temp (id_ks_velsavik_temp, id_ks_kasa_poz_temp, id_ks_bank_poz_temp, id_mg_sprzedaz_temp, id_ks_faz_temp,
                                              id_sl_zlece, id_sl_akwiz, id_sl_robo, rok, mc, id_ks_kasa, id_ks_bank, pozyc, id_sl_sd, ndowo,
                                              id_kontr_perso, opera, konto, kwota, nr_dowodu, d_dowodu, term_p, d_vat, koszty, status, lporz,
                                              nal_zob, kontr_prac, poza_bil, status_roz, rok_arch, mc_arch, id_ks_waluta, kwotaw, id_ks_oddzial,
                                              opis, bloka, rok_kal, mc_kal, data_kurs, nr_tabeli, kurs, lp_dz, data_dz, osoba, d_ksieg, d_sprzedazy,
                                              zlepr, kb, nr_rap, sd, osoba_data, osoba_u, rodzaj, ksiegi, sub1, sub2, sub3, sub4, sub5, sub6,
                                              sub7, sub8, budzet, id_ks_umowy)
                  VALUES (:w1,:w2,:w3,:w4,:w5,:w6,:w7,:w8,:w9,:w10,:w11,:w12,:w13,:w14,:w15,:w16,:w17,:w18,:w19,:w20,:w21,:w22,:w23,:w24,
                          :w25,:w26,:w27,:w28,:w29,:w30,:w31,:w32,:w33,:w34,:w35,:w36,:w37,:w38,:w39,:w40,:w41,:w42,:w43,:w44,:w45,:w46,:w47,
                          :w48,:w49,:w50,:w51,:w52,:w53,:w54,:w55,:w56,:w57,:w58,:w59,:w60,:w61,:w62,:w63,:w64,:w65)
               ";
            // The command is set before the parameters are added. It is executed only later by
            // SqlOpenDml, after all 65 bindings are in place.
            SqlSetCommand(s1);
            // Each parameter binds by name to the column in the same position of the INSERT list.
            // For example, w1 feeds id_ks_velsavik_temp, w18 feeds konto, w19 feeds kwota and w65 feeds
            // id_ks_umowy. The type argument has to suit that column and the value stored in the
            // TDekr slot. Adding or reordering a column means changing the SQL text, this list and
            // whatever code fills TDekr, all in the same way.
            SqlAddParameterT<long>("w1", TDekr[1]);
            // The slots for w2 to w8, w11, w12, w14, w16, w33 and w35 are all bound as long and
            // all feed id_ columns.
            SqlAddParameterT<long>("w2", TDekr[2]);
            SqlAddParameterT<long>("w3", TDekr[3]);
            SqlAddParameterT<long>("w4", TDekr[4]);
            SqlAddParameterT<long>("w5", TDekr[5]);
            SqlAddParameterT<long>("w6", TDekr[6]);
            SqlAddParameterT<long>("w7", TDekr[7]);
            SqlAddParameterT<long>("w8", TDekr[8]);
            // rok and mc are bound as short, and so are rok_arch and mc_arch (w31, w32) and
            // rok_kal and mc_kal (w38, w39). A four-digit year fits well inside short's upper
            // limit of 32767.
            SqlAddParameterT<short>("w9", TDekr[9]);
            SqlAddParameterT<short>("w10", TDekr[10]);
            SqlAddParameterT<long>("w11", TDekr[11]);
            SqlAddParameterT<long>("w12", TDekr[12]);
            SqlAddParameterT<int>("w13", TDekr[13]);
            SqlAddParameterT<long>("w14", TDekr[14]);
            SqlAddParameterT<int>("w15", TDekr[15]);
            SqlAddParameterT<long>("w16", TDekr[16]);
            SqlAddParameterT<short>("w17", TDekr[17]);
            // konto is passed as a string, so an account number keeps its exact text, including
            // any leading zeros.
            SqlAddParameterT<string>("w18", TDekr[18]);
            // kwota, kwotaw (w34) and kurs (w42) use decimal, so a value such as 0.1 stays exactly
            // 0.1 rather than becoming a binary approximation.
            SqlAddParameterT<decimal>("w19", TDekr[19]);
            SqlAddParameterT<string>("w20", TDekr[20]);
            // d_dowodu, term_p and d_vat are bound as DateTime. The same holds later for
            // data_kurs, data_dz, d_ksieg, d_sprzedazy and osoba_data.
            SqlAddParameterT<System.DateTime>("w21", TDekr[21]);
            SqlAddParameterT<System.DateTime>("w22", TDekr[22]);
            SqlAddParameterT<System.DateTime>("w23", TDekr[23]);
            // koszty, poza_bil, status_roz and bloka (w24, w29, w30, w37) are the only columns
            // bound as bool.
            SqlAddParameterT<bool>("w24", TDekr[24]);
            SqlAddParameterT<short>("w25", TDekr[25]);
            SqlAddParameterT<int>("w26", TDekr[26]);
            SqlAddParameterT<string>("w27", TDekr[27]);
            SqlAddParameterT<string>("w28", TDekr[28]);
            SqlAddParameterT<bool>("w29", TDekr[29]);
            SqlAddParameterT<bool>("w30", TDekr[30]);
            SqlAddParameterT<short>("w31", TDekr[31]);
            SqlAddParameterT<short>("w32", TDekr[32]);
            SqlAddParameterT<long>("w33", TDekr[33]);
            SqlAddParameterT<decimal>("w34", TDekr[34]);
            SqlAddParameterT<long>("w35", TDekr[35]);
            SqlAddParameterT<string>("w36", TDekr[36]);
            SqlAddParameterT<bool>("w37", TDekr[37]);
            SqlAddParameterT<short>("w38", TDekr[38]);
            SqlAddParameterT<short>("w39", TDekr[39]);
            SqlAddParameterT<System.DateTime>("w40", TDekr[40]);
            SqlAddParameterT<short>("w41", TDekr[41]);
            SqlAddParameterT<decimal>("w42", TDekr[42]);
            SqlAddParameterT<int>("w43", TDekr[43]);
            SqlAddParameterT<System.DateTime>("w44", TDekr[44]);
            SqlAddParameterT<string>("w45", TDekr[45]);
            SqlAddParameterT<System.DateTime>("w46", TDekr[46]);
            SqlAddParameterT<System.DateTime>("w47", TDekr[47]);
            SqlAddParameterT<string>("w48", TDekr[48]);
            SqlAddParameterT<string>("w49", TDekr[49]);
            SqlAddParameterT<int>("w50", TDekr[50]);
            SqlAddParameterT<string>("w51", TDekr[51]);
            SqlAddParameterT<System.DateTime>("w52", TDekr[52]);
            SqlAddParameterT<string>("w53", TDekr[53]);
            SqlAddParameterT<string>("w54", TDekr[54]);
            SqlAddParameterT<short>("w55", TDekr[55]);
            // sub1 to sub8 and budzet (w56 to w64) are all bound as string.
            SqlAddParameterT<string>("w56", TDekr[56]);
            SqlAddParameterT<string>("w57", TDekr[57]);
            SqlAddParameterT<string>("w58", TDekr[58]);
            SqlAddParameterT<string>("w59", TDekr[59]);
            SqlAddParameterT<string>("w60", TDekr[60]);
            SqlAddParameterT<string>("w61", TDekr[61]);
            SqlAddParameterT<string>("w62", TDekr[62]);
            SqlAddParameterT<string>("w63", TDekr[63]);
            SqlAddParameterT<string>("w64", TDekr[64]);
            SqlAddParameterT<long>("w65", TDekr[65]);
            // Runs the INSERT once all 65 parameters are bound. TDekr is replaced only after this
            // call, so the statement runs while the slots still hold this row's values.
            SqlOpenDml();
            // Passes 66 NULL values to Tabl, one for each slot 0 to 65, so nothing set for this
            // row is left in TDekr for the next one.
            TDekr = Tabl(
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
            );
        }
    }
}
