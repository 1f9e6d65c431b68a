namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the statistics page.
    /// </summary>
    public class StatisticsViewModel : BaseViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainVM"> The main view model, still being built.</param>
        public StatisticsViewModel(MainViewModel mainVM)
        {
        }
    }
}
