/*
 * Drives extraction and watermarking end to end against PDFs built while the tests run. Each test
 * gets its own temporary folder, created with the instance and deleted in Dispose. Dispose also
 * clears Common.IsMergeIntoExisting, which one test sets. MakePdf builds a two-page file holding
 * three pictures stored in three ways, WatermarksPerPage counts stamps per page, and Find reaches
 * a screen's controls by name so the tests press the same buttons a user would.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDF_Merge;
using Xunit;

namespace PDFExtractor.Tests
{
    public class ExtractTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test has a separate GUID-named
        /// folder.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
            Common.IsMergeIntoExisting = false;
        }

        /// <summary>
        /// A PDF whose first page draws a JPEG and a Flate picture and whose second page draws an
        /// unfiltered one.
        /// </summary>
        private string MakePdf(string p_Name)
        {
            MemoryStream pdf = new MemoryStream();
            Document document = new Document();
            PdfWriter.GetInstance(document, pdf);
            document.Open();
            MemoryStream jpeg = new MemoryStream();
            new Bitmap(8, 8).Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            document.Add(iTextSharp.text.Image.GetInstance(jpeg.ToArray()));
            // Raw samples: 2 by 2 pixels of 3 components at 8 bits need 2*2*3 = 12 bytes; the gray
            // picture below needs 2*2*1 = 4.
            document.Add(iTextSharp.text.Image.GetInstance(2, 2, 3, 8, new byte[12]));
            document.NewPage();
            document.Add(iTextSharp.text.Image.GetInstance(2, 2, 1, 8, new byte[4]));
            document.Close();

            PdfReader reader = new PdfReader(pdf.ToArray());
            // The file is reopened to rewrite the picture of page 2, the only XObject on that
            // page.
            PdfDictionary xObjects = reader.GetPageN(2).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
            PrStream stream = (PrStream)PdfReader.GetPdfObject(xObjects.Get(xObjects.Keys.First()));
            // Replaces the stream with its decoded bytes and no compression, so page 2's picture
            // ends up unfiltered.
            stream.SetData(PdfReader.GetStreamBytes(stream), false);
            string path = Path.Combine(folder, p_Name);
            using (FileStream file = File.Create(path))
            {
                new PdfStamper(reader, file).Close();
            }
            return path;
        }

        private static int[] WatermarksPerPage(string p_Pdf)
        {
            PdfReader reader = new PdfReader(p_Pdf);
            // Splitting on the watermark text gives one more part than it has occurrences: 4
            // stamps make 5 parts, counted as 4.
            return Enumerable.Range(1, reader.NumberOfPages)
                .Select(page => Encoding.ASCII.GetString(reader.GetPageContent(page)).Split(new[] { "PRINOVEX" }, StringSplitOptions.None).Length - 1)
                .ToArray();
        }

        private static T Find<T>(Control p_Screen, string p_Name) where T : Control
        {
            // Searches nested controls too; a name that isn't found throws on the [0] index.
            return (T)p_Screen.Controls.Find(p_Name, true)[0];
        }

        [Fact]
        public void ExtractWritesEachPictureInItsFormatAndWatermarksTheDemoOutput()
        {
            string pdf = MakePdf("sample.pdf");
            // Listed before the good file, so the run must log the failure and go on to the next
            // file.
            string broken = Path.Combine(folder, "broken.pdf");
            File.WriteAllText(broken, "not a PDF");
            string output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            // A PDF placed in the output folder for the demo run to watermark.
            File.Copy(pdf, Path.Combine(output, "sample.pdf"));

            using (MainForm form = new MainForm("DEMO", "100"))
            {
                form.Show();
                Find<ListBox>(form.ScanPresenterObj, "lstFiles").Items.AddRange(new object[] { broken, pdf });
                Find<TextBox>(form.ScanPresenterObj, "txtOutputFolder").Text = output;
                Find<ComboBox>(form.ScanPresenterObj, "cmbFormat").SelectedItem = "BMP";
                Find<Button>(form.ScanPresenterObj, "btnExtract").PerformClick();

                Button back = Find<Button>(form.MergeProcessPresenterObj, "btnBack");
                Assert.False(form.ScanPresenterObj.Visible);
                // Progress and completion arrive through the message loop, so the loop is pumped
                // until Back is enabled, for at most 60 seconds.
                for (DateTime end = DateTime.Now.AddSeconds(60); !back.Enabled && DateTime.Now < end; )
                {
                    Application.DoEvents();
                }
                // Three pictures: the JPEG and Flate ones of page 1 and the unfiltered one of page
                // 2; the broken file adds none.
                Assert.Equal("3 pictures written to " + output, Find<Label>(form.MergeProcessPresenterObj, "lblStatus").Text);
                back.PerformClick();
                Assert.True(form.ScanPresenterObj.Visible);
            }

            // Each picture is saved in a format of its own even though BMP was chosen; the first
            // two bytes of each file are checked.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(output, "sample_1_1.jpg")).Take(2));
            Assert.Equal(new byte[] { 0x89, (byte)'P' }, File.ReadAllBytes(Path.Combine(output, "sample_1_2.png")).Take(2));
            Assert.Equal(new byte[] { (byte)'B', (byte)'M' }, File.ReadAllBytes(Path.Combine(output, "sample_2_1.bmp")).Take(2));
            // The three pictures plus the copied PDF, which was stamped in place and not
            // duplicated.
            Assert.Equal(4, Directory.GetFiles(output).Length);
            Assert.Equal(new[] { 4, 4 }, WatermarksPerPage(Path.Combine(output, "sample.pdf")));
        }

        [Fact]
        public void ExtractWithoutFilesOrFolderAlertsAndStartsNothing()
        {
            using (MainForm form = new MainForm("DEMO", "100"))
            {
                form.Show();
                Button extract = Find<Button>(form.ScanPresenterObj, "btnExtract");
                // The timer stops only once it finds the alert, so its being disabled proves an
                // alert was shown.
                Timer noFiles = MainFormTests.AnswerNextAlert(DialogResult.OK);
                extract.PerformClick();
                Assert.False(noFiles.Enabled);
                Find<ListBox>(form.ScanPresenterObj, "lstFiles").Items.Add(MakePdf("sample.pdf"));
                Find<TextBox>(form.ScanPresenterObj, "txtOutputFolder").Text = Path.Combine(folder, "missing");
                Timer noFolder = MainFormTests.AnswerNextAlert(DialogResult.OK);
                extract.PerformClick();
                Assert.False(noFolder.Enabled);
                // The process screen was never hosted, so no run started.
                Assert.Null(form.MergeProcessPresenterObj.Parent);
            }
        }

        [Fact]
        public void WatermarkStampsEachPdfInPlaceOrTheOneFileItIsGiven()
        {
            string first = MakePdf("first.pdf");
            string second = MakePdf("second.pdf");
            // With IsMergeIntoExisting false, a folder path stamps each PDF in it in place and
            // adds no files.
            new PDFITextSharp().writeWaterMarkToPDF(folder);
            Assert.Equal(new[] { "first.pdf", "second.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { 4, 4 }, WatermarksPerPage(first));

            string third = MakePdf("third.pdf");
            Common.IsMergeIntoExisting = true;
            // With the flag set, the path names a single file; second keeps 4 stamps per page, so
            // it was left alone.
            new PDFITextSharp().writeWaterMarkToPDF(third);
            Assert.Equal(new[] { 4, 4 }, WatermarksPerPage(third));
            Assert.Equal(new[] { 4, 4 }, WatermarksPerPage(second));
        }
    }
}
