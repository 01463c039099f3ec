/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace CQ_PTM_DLL
{
  public class Class1
    {
    public Class1()
    {
    }

  }
}
