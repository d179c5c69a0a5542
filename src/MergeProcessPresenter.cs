/*
 * Runs picture extraction for a list of PDF files on a BackgroundWorker and reports it on the
 * process screen. StartProcess stores the files and folder in fields that bgWorker_DoWork reads.
 * DoWork then calls ExtractPictures for each file in turn and sums the counts. ProgressChanged and
 * RunWorkerCompleted update the label and bar on the UI thread. In demo mode the completion
 * handler also watermarks the output folder before re-enabling Back, which returns to the scan
 * screen held by MainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using log4net;
using PDF_Merge;
using PDF_Merge.Classes;

namespace PDFExtractor_v4._0
{
    /// <summary>
    /// The process screen: extracts the pictures of the chosen files in the background and shows
    /// the progress.
    /// </summary>
    public partial class MergeProcessPresenter : UserControl
    {
        //To Declear global Log File.
        private static ILog m_objLogFile = LogManager.GetLogger("MergeProcessPresenter");
        /// <summary>
        /// The host form, used here only to reach the scan screen when Back is pressed.
        /// </summary>
        private MainForm m_objMainForm;
        /// <summary>
        /// Set by StartProcess before the worker starts, and only read by the worker afterwards.
        /// </summary>
        private string[] m_Files;
        private string m_OutputFolder;

        public MergeProcessPresenter(MainForm p_MainForm)
        {
            InitializeComponent();
            m_objMainForm = p_MainForm;
        }

        /// <summary>
        /// Starts the extraction of the files into the output folder.
        /// </summary>
        public void StartProcess(string[] p_Files, string p_OutputFolder)
        {
            m_Files = p_Files;
            m_OutputFolder = p_OutputFolder;
            // Back stays disabled until RunWorkerCompleted, so the screen can't be left through it
            // during a run.
            btnBack.Enabled = false;
            // The bar counts files rather than percent, so the worker can report a file index as
            // its progress value: with 3 files it moves through 0, 1 and 2, and completion sets it
            // to 3.
            progressBar.Maximum = p_Files.Length;
            progressBar.Value = 0;
            bgWorker.RunWorkerAsync();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int pictureCount = 0;
            for (int i = 0; i < m_Files.Length; i++)
            {
                // Reported before the file is read, so the label names the file in progress and
                // the bar shows how many files are done.
                bgWorker.ReportProgress(i, m_Files[i]);
                // A failing file adds only the pictures written before the failure, because
                // ExtractPictures logs the exception and returns its count so far.
                pictureCount += ExtractPictures(m_Files[i], m_OutputFolder);
            }
            e.Result = pictureCount;
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            lblStatus.Text = "Reading " + e.UserState;
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Common.IsDemo)
            {
                // Runs on the UI thread once every file is done; the tests show it stamps the PDFs
                // found in the output folder in place.
                new PDFITextSharp().writeWaterMarkToPDF(m_OutputFolder);
            }
            // ReportProgress never sends the final value, so the bar is filled here.
            progressBar.Value = progressBar.Maximum;
            lblStatus.Text = e.Result + " pictures written to " + m_OutputFolder;
            btnBack.Enabled = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Visible = false;
            m_objMainForm.ScanPresenterObj.Visible = true;
        }

        /// <summary>
        /// Writes each picture of each page of the file to the output folder as
        /// name_page_n.extension and returns how many were written.
        /// </summary>
        public int ExtractPictures(string p_PdfFile, string p_OutputFolder)
        {
            string functionName = "ExtractPictures";
            int pictureCount = 0;

            try
            {
                // A file that isn't a PDF throws here and counts as zero pictures.
                PdfReader reader = new PdfReader(p_PdfFile);
                PdfReaderContentParser parser = new PdfReaderContentParser(reader);
                string name = Path.GetFileNameWithoutExtension(p_PdfFile);
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    // A new listener for each page, so the picture list and n restart on every
                    // page.
                    ImageRenderListener listener = new ImageRenderListener();
                    parser.ProcessContent(page, listener);
                    int n = 0;
                    foreach (var picture in listener.Images)
                    {
                        // The extension comes with its dot, and n is pre-incremented so it starts
                        // at 1: the second picture of page 1 of sample.pdf, saved as .png, becomes
                        // sample_1_2.png.
                        string path = Path.Combine(p_OutputFolder, name + "_" + page + "_" + ++n + picture.Value);
                        ImageFormat format = FormatOf(picture.Value);
                        // Extensions that FormatOf doesn't know are saved with the one-argument
                        // Save, which is given no format.
                        if (format != null) picture.Key.Save(path, format);
                        else picture.Key.Save(path);
                        pictureCount++;
                    }
                }
                reader.Close();
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
            return pictureCount;
        }

        /// <summary>
        /// The System.Drawing format that an extension names, or null where it has none.
        /// </summary>
        private static ImageFormat FormatOf(string p_Extension)
        {
            // The match is exact and case-sensitive, so ".JPG" or ".jpeg" return null; ".tif" and
            // ".tiff" both give TIFF.
            switch (p_Extension)
            {
                case ".jpg": return ImageFormat.Jpeg;
                case ".png": return ImageFormat.Png;
                case ".gif": return ImageFormat.Gif;
                case ".bmp": return ImageFormat.Bmp;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                case ".ico": return ImageFormat.Icon;
                default: return null;
            }
        }
    }
}
