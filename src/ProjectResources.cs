/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace Torrimex.OSD
{
    class ProjectResources
    {
        public ProjectResources()
        {
        }
    }
}
