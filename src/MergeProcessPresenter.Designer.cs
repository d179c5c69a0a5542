namespace PDFExtractor_v4._0
{
    partial class MergeProcessPresenter
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "MergeProcessPresenter";
            this.Size = new System.Drawing.Size(949, 556);
            this.ResumeLayout(false);
        }
    }
}
