using System.Windows.Forms;
using PDF_Merge;

namespace PDFExtractor_v4._0
{
    /// <summary>
    /// The Scan_Presenter screen of the main window.
    /// </summary>
    public partial class Scan_Presenter : UserControl
    {
        private MainForm m_objMainForm;

        public Scan_Presenter(MainForm p_MainForm)
        {
            InitializeComponent();
            m_objMainForm = p_MainForm;
        }
    }
}
