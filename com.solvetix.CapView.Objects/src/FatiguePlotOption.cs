/*
 * Decides whether fatigue plot values are shown: option 0 shows none, 1 shows all, 2 shows only
 * selected ones, and any other value shows none.
 */
namespace com.solvetix.CapView.Objects
{
public class FatiguePlotOption
{
  public int DisplayValueOption = 0;

  
  public FatiguePlotOption()
  {
  }

  public bool IsValueShown(bool querySelected)
  {
    if (DisplayValueOption == 0)//none
    {
      return false;
    }
    if (DisplayValueOption == 1)//all
    {
      return true;
    }
    if ((DisplayValueOption == 2) & querySelected)
      //selected
    { return true; }
    return false;
  }
}
}
