/*
 * Collects the PDF files, output folder and picture format for an extraction and hands them to the
 * process screen. The file list and folder are filled through dialogs. btnExtract_Click checks
 * both, stores the chosen format in Common.ImageFormat for other code to read, then hides this
 * screen and starts MainForm's MergeProcessPresenter with the list as strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using PDF_Merge;
using SysFramework.Tools;

namespace PDFExtractor_v4._0
{
    /// <summary>
    /// The scan screen: the PDF files, the output folder and the picture format of an extraction.
    /// </summary>
    public partial class Scan_Presenter : UserControl
    {
        //To Declear global Log File.
        private static ILog m_objLogFile = LogManager.GetLogger("Scan_Presenter");
        private MainForm m_objMainForm;

        public Scan_Presenter(MainForm p_MainForm)
        {
            InitializeComponent();
            m_objMainForm = p_MainForm;
            // Selecting the first entry, JPG, keeps cmbFormat.Text from being empty when Extract
            // is pressed without a choice.
            cmbFormat.SelectedIndex = 0;
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF files (*.pdf)|*.pdf", Multiselect = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Appends to the list, so a file chosen twice is listed and extracted twice.
                    lstFiles.Items.AddRange(dialog.FileNames);
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lstFiles.Items.Clear();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtOutputFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks the files and the folder, then shows the process screen in place of this one and
        /// starts it.
        /// </summary>
        private void btnExtract_Click(object sender, EventArgs e)
        {
            string functionName = "btnExtract_Click";

            try
            {
                // A blank or whitespace-only folder trims to an empty string, which
                // Directory.Exists rejects.
                string outputFolder = txtOutputFolder.Text.Trim();
                if (lstFiles.Items.Count == 0)
                {
                    SysUtil.ShowAlert(Common.ProductName, "Please add at least one PDF file.");
                    return;
                }
                if (!Directory.Exists(outputFolder))
                {
                    SysUtil.ShowAlert(Common.ProductName, "Please choose an existing output folder.");
                    return;
                }
                // Kept in shared state rather than passed to StartProcess.
                Common.ImageFormat = cmbFormat.Text;

                MergeProcessPresenter processPresenter = m_objMainForm.MergeProcessPresenterObj;
                // The process screen is added to this screen's parent, filling it, only on first
                // use; later runs reuse it.
                if (processPresenter.Parent == null)
                {
                    processPresenter.Dock = DockStyle.Fill;
                    Parent.Controls.Add(processPresenter);
                }
                Visible = false;
                processPresenter.Visible = true;
                // Every item must be a string, as the dialog adds them; anything else makes Cast
                // throw, which is only logged.
                processPresenter.StartProcess(lstFiles.Items.Cast<string>().ToArray(), outputFolder);
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }
    }
}
