/*
 * Collects the images iTextSharp's content parser reports while walking a page, pairing each
 * decoded System.Drawing image with a file extension. A caller hands an instance to the parser and
 * reads Images afterwards; the text callbacks do nothing. The extension comes from the image
 * stream's Filter entry when one is present, and from Common.ImageFormat otherwise.
 */
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace PDF_Merge.Classes
{
    internal class ImageRenderListener : IRenderListener
    {
        /// <summary>
        /// Maps each decoded image to the extension chosen for it when it was added.
        /// </summary>
        private Dictionary<Image, string> images;
        public Dictionary<Image, string> Images
        {
            get { return images; }
        }

        public ImageRenderListener()
        {
            images = new Dictionary<Image, string>();
        }

        public void BeginTextBlock() { }

        public void EndTextBlock() { }

        public void RenderImage(ImageRenderInfo renderInfo)
        {
            // Any failure while decoding or adding drops only this image, so Images can hold fewer
            // entries than the page has images.
            try
            {
                var image = renderInfo.GetImage();
                // The cast yields null when there is no Filter entry; a non-name value, such as a
                // filter array, throws and the image is skipped.
                var filter = (PdfName)image.Get(PdfName.Filter);
                if (filter != null)
                {
                    Image drawingImage = image.GetDrawingImage();
                    // Filters not matched below, such as CCITTFaxDecode, keep ".jpg".
                    string fileExtension = ".jpg";
                    if (filter == PdfName.Dctdecode)
                        fileExtension = "." + PdfImageObject.ImageBytesType.JPG.FileExtension;
                    else if (filter == PdfName.Jpxdecode)
                        fileExtension = "." + PdfImageObject.ImageBytesType.JP2.FileExtension;
                    else if (filter == PdfName.Flatedecode)
                        fileExtension = "." + PdfImageObject.ImageBytesType.PNG.FileExtension;
                    else if (filter == PdfName.Lzwdecode)
                        fileExtension = "." + PdfImageObject.ImageBytesType.CCITT.FileExtension;
                    Images.Add(drawingImage, fileExtension);
                }
                else
                {
                    Image drawingImage = image.GetDrawingImage();
                    string fileExtension = ".jpg";
                    // The string comparisons are case-sensitive, and a value matching none of them
                    // leaves ".jpg".
                    if (Common.ImageFormat.Equals("TIFF")) fileExtension = ".tiff";
                    if (Common.ImageFormat.Equals("GIF")) fileExtension = ".gif";
                    if (Common.ImageFormat.Equals("BMP")) fileExtension = ".bmp";
                    if (Common.ImageFormat.Equals("PNG")) fileExtension = ".png";
                    if (Common.ImageFormat.Equals("TGA")) fileExtension = ".tga";
                    if (Common.ImageFormat.Equals("PCX")) fileExtension = ".pcx";
                    if (Common.ImageFormat.Equals("ICO")) fileExtension = ".ico";
                    if (Common.ImageFormat.Equals("RAW")) fileExtension = ".raw";
                    Images.Add(drawingImage, fileExtension);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Text is not collected, so this callback is left empty.
        /// </summary>
        public void RenderText(TextRenderInfo renderInfo) { }
    }
}
