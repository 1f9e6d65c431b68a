/*
 * Holds one Unity container for the whole process: the static constructor creates it once, and
 * every caller of Instance gets that same container.
 */
using Unity;

namespace ModernUILogViewer.Business
{
    public class UnityContainerProvider
    {
        private static IUnityContainer UnityContainer;

        private UnityContainerProvider()
        {
            // Hides the public constructor
        }

        static UnityContainerProvider()
        {
            UnityContainer = new UnityContainer();
        }

        public static IUnityContainer Instance
        {
            get
            {
                return UnityContainer;
            }
        }
    }
}
