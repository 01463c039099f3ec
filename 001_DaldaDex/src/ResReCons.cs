/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace DaldaDex;

public class ResReCons
{
    public ResReCons()
    {
    }
}
