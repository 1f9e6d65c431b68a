namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the test file page.
    /// </summary>
    public class TestFileResultViewModel : BaseViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainVM"> The main view model, still being built.</param>
        public TestFileResultViewModel(MainViewModel mainVM)
        {
        }
    }
}
