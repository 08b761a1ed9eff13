namespace CRMManager
{
    /// <summary>
    /// The Utilities window, opened from the nav bar as an MDI child.
    /// </summary>
    public partial class FUtilities : DevExpress.XtraEditors.XtraForm
    {
        public FUtilities()
        {
            InitializeComponent();
        }
    }
}
