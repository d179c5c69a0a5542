using System.Windows.Forms;
using PDF_Merge;

namespace PDFExtractor_v4._0
{
    /// <summary>
    /// The MergeProcessPresenter screen of the main window.
    /// </summary>
    public partial class MergeProcessPresenter : UserControl
    {
        private MainForm m_objMainForm;

        public MergeProcessPresenter(MainForm p_MainForm)
        {
            InitializeComponent();
            m_objMainForm = p_MainForm;
        }
    }
}
