namespace PDFExtractor_v4._0
{
    partial class Scan_Presenter
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "Scan_Presenter";
            this.Size = new System.Drawing.Size(949, 556);
            this.ResumeLayout(false);
        }
    }
}
