/*
 * Button handlers: one opens a panel, and two read the HR01D2C_rodzaj tool-strip value and run a
 * different algorithm for each of the values 1, 2 and 3.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
public class BHR01D1AP : AlgorBase
{
public void A00()
{
   ShowPanel("HR01D1A_U", "nr_lokaty");
}
}
public class BHR01D2C1 : AlgorBase
{
public void A00()
{
   ddd = GetToolStripValue("HR01D2C", "HR01D2C_rodzaj");
   // Any other value runs nothing.
   if (ddd == "1")
   {
   RunAlgor("DOZAMIESZ", 0);
   }
   else if (ddd == "2")
   {
   RunAlgor("DOKORESP", 0);
   }
   else if (ddd == "3")
   {
   RunAlgor("DOZAMIESZ", 0);
   }
}
}
public class BHR01D2C2 : AlgorBase
{
public void A00()
{
   ddd = GetToolStripValue("HR01D2C", "HR01D2C_rodzaj");
   // Values 2 and 3 both run DOZAMELD here.
   if (ddd == "1")
   {
   RunAlgor("DOKORESP", 0);
   }
   else if (ddd == "2")
   {
   RunAlgor("DOZAMELD", 0);
   }
   else if (ddd == "3")
   {
   RunAlgor("DOZAMELD", 0);
   }
}
}
}
