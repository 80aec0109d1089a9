/*
 * Reads the record's id, looks up that person's latest type-2 address in the database and draws it
 * beside an "ADRES:" label, with fixed fonts and colours, after refreshing the drawing area.
 */
using System.Linq;

using System.Net.Mail;
using System.IO.Ports;
using System.Net.Sockets;

using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.GalroNix
{
    public class OSZLECKROPKI : AlgorBase
    {
        /// <summary>
        /// Only delegates to A03.
        /// </summary>
        public void A01()
        {
            A03() ;
        }

        public void A03()
        {
            RefreshPcBox();

            T=ReadField("id");
            font1=Tabl("Courier New", 10, 1);
            color="0;125;0";
            color1="0;0;125";
            
            if (!IsEmpty(T[0]))
            { 
              // The max over ARRAY picks the row whose d_od text sorts highest, so the
              // latest-dated address wins. Postal codes are regrouped, e.g. "00950" becomes
              // "00-950". The town is shown separately only when it differs from the post office,
              // case-insensitively.
              s1=@"
            		SELECT coalesce(adres[2]||'  '||adres[3]||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            		FROM ka_perso per
            		LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		WHERE per.id = :_id_perso";
              SqlSetCommand(s1);
              SqlAddParameter("_id_perso",T[0]);
              SqlOpenQuery();
              TAdres=ReadSelect();
            }
            // The label is drawn even when the id is empty.
            DrawString("ADRES:","font1",color,10,10);
            
            // Without a select result, spaces are drawn in the value's place.
            if (IsSelect) {DrawString(ToString(TAdres[0]),"font1",color1,100,10);} else { DrawString("                                                    ","font1",color1,100,10);};
        }

     }
}
