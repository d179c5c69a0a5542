using System.Windows.Forms;

namespace PDFExtractor_v4._0
{
    /// <summary>
    /// The borderless start screen naming the product.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MainForm sleeps right after showing the splash, so the window events that paint it are
        /// handled here.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
        }
    }
}
