namespace CRMManager
{
    partial class FUtilities
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FUtilities
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FUtilities";
            this.Text = "Utilities";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
