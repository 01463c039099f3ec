/*
 * Declares an empty class with only a do-nothing public constructor.
 */
namespace DaldaDex
{
    public class BackUps
    {
        public BackUps() { }
    }
}
