namespace CRMManager
{
    /// <summary>
    /// The test window (an item on no bar), opened as an MDI child.
    /// </summary>
    public partial class test : DevExpress.XtraEditors.XtraForm
    {
        public test()
        {
            InitializeComponent();
        }
    }
}
