/*
 * Reads fourteen named fields and fills the placeholders in the query text. When a template file
 * is named, it copies that file to a path built from the par7–par9 values and opens the copy in
 * Excel with the query.
 */
#define t1_BMUSELG1

using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.A1.Administracja
{
    public class BMUSELG1 : AlgorBase
    {
        public void A00()
        {
            T4 = ReadField2(new string[] { "selekt", "par1", "par2", "par3", "par4", "par5", "par6", "nazwa", "opis", "szablon1", "szablon2", "par7", "par8", "par9" });

            // Nothing happens when the query field is empty.
            if (!IsEmpty(T4[0]))
            {
                _select = Replace(T4[0], ":par1", T4[1]);
                _select = Replace(_select, ":par2", T4[2]);
                _select = Replace(_select, ":par3", T4[3]);
                _select = Replace(_select, ":par4", T4[4]);
                _select = Replace(_select, ":par5", T4[5]);
                _select = Replace(_select, ":par7", T4[11]);
                _select = Replace(_select, ":par8", T4[12]);
                _select = Replace(_select, ":par9", T4[13]);

                if (!IsEmpty(T4[9]))
                {
                    // Destination placeholders :par1–:par3 take the par7–par9 values, so
                    // "rep_:par1.xls" with par7 "42" becomes "rep_42.xls".
                    T4[10] = Replace(T4[10], ":par1", ToString(T4[11]));
                    T4[10] = Replace(T4[10], ":par2", ToString(T4[12]));
                    T4[10] = Replace(T4[10], ":par3", ToString(T4[13]));
                    // Any earlier file at the destination is removed before the template is copied
                    // there.
                    DeleteFile(T4[10]);
                    CopyFile(T4[9], T4[10]);
                    OpenExcelSzablon(T4[10], _select);
                }
            }

        }
    }
}
