/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace DaldaDex
{
    public class PlanningMajorMinors
    {
        #region Programs

        #region Methods

        public PlanningMajorMinors()
        {



        }

        #endregion Methods

        #endregion Programs

    }
}
