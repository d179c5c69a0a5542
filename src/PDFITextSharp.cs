/*
 * Stamps a fixed watermark text onto every page of PDF files and replaces each file in place.
 * writeWaterMarkToPDF handles one file or every PDF under a folder, and printSelectedPreviewBates
 * handles one file. Both call writeBatesNumber, which draws the text on each page through
 * setWatermarkForDemo and returns the stamped bytes. Each caller writes those bytes to a temporary
 * file in the same directory, deletes the original and moves the temporary file to the original
 * name. Errors are logged and not rethrown.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using log4net;
using System;
using System.IO;

namespace PDF_Merge
{
    class PDFITextSharp
    {
        #region Global Declaration(INIT)
        //To Declear global Log File.
        private static ILog m_objLogFile = LogManager.GetLogger("PDFITextSharp");
        #endregion

        /// <summary>
        /// p_Folderpath is one PDF file when Common.IsMergeIntoExisting is set; otherwise it is a
        /// folder that is searched recursively for *.pdf.
        /// </summary>
        public void writeWaterMarkToPDF(string p_Folderpath)
        {
            string functionName = "writeWaterMarkToPDF";

            try
            {

                // A one-element array lets the single-file case use the same loop as the folder
                // case.
                string[] filePaths = new string[] { "" };
                if (Common.IsMergeIntoExisting)
                {
                    filePaths[0] = p_Folderpath;
                }
                else
                    filePaths = Directory.GetFiles(p_Folderpath, "*.pdf", SearchOption.AllDirectories);

                for (int i = 0; i < filePaths.Length; i++)
                {
                    byte[] content = writeBatesNumber(filePaths[i]);

                    string tempPath = Path.GetDirectoryName(filePaths[i]);
                    tempPath += @"\WaterMark.pdf";

                    // The temporary file is deleted first because FileMode.CreateNew throws if the
                    // file already exists.
                    if (File.Exists(tempPath)) File.Delete(tempPath);

                    FileStream fs = new FileStream(tempPath, System.IO.FileMode.CreateNew);
                    fs.Write(content, 0, content.Length);
                    fs.Close();

                    string filename = Path.GetFileName(filePaths[i]);

                    if (File.Exists(filePaths[i]))
                    {
                        // The original is deleted first because File.Move throws when the target
                        // name already exists.
                        File.Delete(filePaths[i]);
                        File.Move(tempPath, Path.GetDirectoryName(filePaths[i]) + "\\" + filename);
                    }
                }
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }

        public string printSelectedPreviewBates(string PDFSource)
        {
            string functionName = "printSelectedPreviewBates";

            try
            {
                byte[] content = writeBatesNumber(PDFSource);

                string tempPath = Path.GetDirectoryName(PDFSource);
                tempPath += @"\temp.pdf";

                if (File.Exists(tempPath)) File.Delete(tempPath);

                FileStream fs = new FileStream(tempPath, System.IO.FileMode.CreateNew);
                fs.Write(content, 0, content.Length);
                fs.Close();

                File.Delete(PDFSource);
                File.Move(tempPath, PDFSource);

                // After the move the stamped content is at PDFSource; null is returned only when a
                // step throws.
                return tempPath;
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
            return null;
        }

        private byte[] writeBatesNumber(string pdfFile)
        {
            string functionName = "writeBatesNumber";
            MemoryStream memoryStream = null;
            try
            {
                PdfReader reader = new PdfReader(pdfFile);
                using (memoryStream = new MemoryStream())
                {
                    PdfStamper stamper = new PdfStamper(reader, memoryStream);
                    // iTextSharp numbers pages from 1, so the loop runs from 1 to NumberOfPages
                    // inclusive.
                    for (int page = 1; page <= reader.NumberOfPages; page++)
                    {
                        iTextSharp.text.Rectangle pageSize = reader.GetPageSizeWithRotation(page);
                        // Over-content draws on top of the page's existing content, so the
                        // watermark is not hidden by it.
                        PdfContentByte pdfPageContents = stamper.GetOverContent(page);

                        pdfPageContents.BeginText();
                        setWatermarkForDemo(pdfPageContents, pageSize);
                        pdfPageContents.EndText();
                    }
                    // Flattening merges any form fields into the page content, and Close writes
                    // the finished PDF into memoryStream.
                    stamper.FormFlattening = true;
                    stamper.Close();
                    reader.Close();
                }
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
            // ToArray still returns the bytes after the using block has closed the MemoryStream.
            return memoryStream.ToArray();
        }

        private void setWatermarkForDemo(PdfContentByte pdfPageContents, iTextSharp.text.Rectangle pageSize)
        {
            string functionName = "setWatermarkForDemo";
            try
            {
                // Standard Helvetica Bold is used without embedding, so no font file is needed.
                BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                pdfPageContents.SetFontAndSize(baseFont, 70);
                // The same word is drawn four times at 70 points at x=140, with y values 700, 500,
                // 300 and 100, which are 200 points apart from the top line down. The positions
                // are fixed and do not depend on pageSize.
                pdfPageContents.ShowTextAligned(Element.ALIGN_MIDDLE, "PRINOVEX", 140, 700, 0);
                pdfPageContents.SetFontAndSize(baseFont, 70);
                pdfPageContents.ShowTextAligned(Element.ALIGN_MIDDLE, "PRINOVEX", 140, 500, 0);
                pdfPageContents.SetFontAndSize(baseFont, 70);
                pdfPageContents.ShowTextAligned(Element.ALIGN_MIDDLE, "PRINOVEX", 140, 300, 0);
                pdfPageContents.SetFontAndSize(baseFont, 70);
                pdfPageContents.ShowTextAligned(Element.ALIGN_MIDDLE, "PRINOVEX", 140, 100, 0);
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }
    }
}
