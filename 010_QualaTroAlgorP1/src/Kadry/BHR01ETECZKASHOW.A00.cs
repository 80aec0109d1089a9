/*
 * Reads the "id" field, finds that e_teczka row's stored file name, and only if both name and
 * content are present loads the bytes, writes them to a temporary path carrying the original
 * extension, marks it read-only and opens it with the system's default program.
 */
using System;
using System.IO;
// BHR01ETECZKASHOW 
// NAciśnięcie klawisza wyświetla plik o podanym id.
namespace QualaTro.Algor.P1.Kadry {
public class BHR01ETECZKASHOW : AlgorBase
{
	public void A00()
	{
// |-------------1-2-------------|
		T=(object[])ReadField("id");
// |-------------3---------------|		
 		s1=@" select plik_nazwa from e_teczka 
 where id=:id and plik_nazwa is not null and 
 plik is not null";
		SqlSetCommand(s1);
		SqlAddParameter("id",T[0]);	
		SqlOpenQuery();
		object[] w=ReadSelect();
		if(IsSelect)
		{	
			var filext=Path.GetExtension(Convert.ToString(w[0]));
// |-------------1-2-------------|
			s2= @" select plik from e_teczka 
 where id=:id ";
			SqlSetCommand(s2);
			SqlAddParameter("id",T[0]);
			byte[] bytes=(byte[])SqlOpenFun();
			var filPthW=Path.GetTempFileName();
			// The original extension lets the shell choose the matching program.
			filPthW=Path.ChangeExtension(filPthW,filext);
			// A file left at the renamed path would otherwise block the fresh write.
			if(File.Exists(filPthW))File.Delete(filPthW);
			File.WriteAllBytes(filPthW,bytes);
// |-------------3---------------|		
			// Open document 
			FileInfo pFil=new FileInfo(filPthW); 
			pFil.Attributes=FileAttributes.ReadOnly;
			System.Diagnostics.Process.Start(pFil.FullName);
		}
	}
}
}
