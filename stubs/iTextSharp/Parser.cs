// Stand-in for iTextSharp 5's content parser (iTextSharp.text.pdf.parser), which the served port lacks:
// the members that the program calls, built on the port's PdfReader, PdfContentParser and stream decoding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace iTextSharp.text.pdf.parser
{
    using System.Drawing.Imaging;
    using Bitmap = System.Drawing.Bitmap;
    using Image = System.Drawing.Image;
    using Rectangle = System.Drawing.Rectangle;

    /// <summary>
    /// Receives what a page's content draws.
    /// </summary>
    public interface IRenderListener
    {
        void BeginTextBlock();
        void RenderText(TextRenderInfo renderInfo);
        void EndTextBlock();
        void RenderImage(ImageRenderInfo renderInfo);
    }

    /// <summary>
    /// A piece of text drawn on a page; the parser reports pictures only.
    /// </summary>
    public class TextRenderInfo
    {
    }

    /// <summary>
    /// A picture drawn on a page.
    /// </summary>
    public class ImageRenderInfo
    {
        private readonly PdfImageObject image;

        public ImageRenderInfo(PrStream p_Stream)
        {
            image = new PdfImageObject(p_Stream);
        }

        public PdfImageObject GetImage()
        {
            return image;
        }
    }

    /// <summary>
    /// An image XObject: its dictionary and its decoded picture.
    /// </summary>
    public class PdfImageObject
    {
        /// <summary>
        /// The kind of bytes a picture is stored as, with the file extension it is saved under.
        /// </summary>
        public class ImageBytesType
        {
            public static readonly ImageBytesType JPG = new ImageBytesType("jpg");
            public static readonly ImageBytesType PNG = new ImageBytesType("png");
            public static readonly ImageBytesType JP2 = new ImageBytesType("jp2");
            public static readonly ImageBytesType CCITT = new ImageBytesType("tif");

            public string FileExtension { get; private set; }

            private ImageBytesType(string p_FileExtension)
            {
                FileExtension = p_FileExtension;
            }
        }

        private readonly PrStream stream;

        public PdfImageObject(PrStream p_Stream)
        {
            stream = p_Stream;
        }

        public PdfObject Get(PdfName p_Key)
        {
            return PdfReader.GetPdfObject(stream.Get(p_Key));
        }

        /// <summary>
        /// A JPEG as it is stored; Flate, LZW or unfiltered 8-bit RGB or gray samples as a bitmap.
        /// </summary>
        public Image GetDrawingImage()
        {
            PdfObject filter = Get(PdfName.Filter);
            if (PdfName.Dctdecode.Equals(filter))
            {
                return Image.FromStream(new MemoryStream(PdfReader.GetStreamBytesRaw(stream)));
            }
            if (filter != null && !PdfName.Flatedecode.Equals(filter) && !PdfName.Lzwdecode.Equals(filter))
            {
                throw new NotSupportedException("Filter " + filter);
            }
            PdfObject colorSpace = Get(PdfName.Colorspace);
            PdfArray array = colorSpace as PdfArray;
            int components = PdfName.Devicergb.Equals(colorSpace) ? 3 : PdfName.Devicegray.Equals(colorSpace) ? 1 : 0;
            if (array != null && PdfName.Iccbased.Equals(array[0]))
            {
                components = ((PdfDictionary)PdfReader.GetPdfObject(array[1])).GetAsNumber(PdfName.N).IntValue;
            }
            if ((components != 1 && components != 3) || ((PdfNumber)Get(PdfName.Bitspercomponent)).IntValue != 8)
            {
                throw new NotSupportedException("Colour space " + colorSpace);
            }
            int width = ((PdfNumber)Get(PdfName.Width)).IntValue;
            int height = ((PdfNumber)Get(PdfName.Height)).IntValue;
            byte[] samples = PdfReader.GetStreamBytes(stream);
            byte[] row = new byte[width * 3];
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int source = (y * width + x) * components;
                    row[x * 3] = samples[source + components - 1];
                    row[x * 3 + 1] = samples[source + components / 2];
                    row[x * 3 + 2] = samples[source];
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }

    /// <summary>
    /// Reads the content of a page and reports each image XObject that it draws.
    /// </summary>
    public class PdfReaderContentParser
    {
        private readonly PdfReader reader;

        public PdfReaderContentParser(PdfReader p_Reader)
        {
            reader = p_Reader;
        }

        public void ProcessContent(int p_PageNumber, IRenderListener p_Listener)
        {
            PdfDictionary resources = reader.GetPageN(p_PageNumber).GetAsDict(PdfName.Resources);
            PdfDictionary xObjects = resources == null ? null : resources.GetAsDict(PdfName.Xobject);
            PdfContentParser parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(p_PageNumber)));
            List<PdfObject> operands = new List<PdfObject>();
            while (parser.Parse(operands).Count > 0)
            {
                string op = operands[operands.Count - 1].ToString();
                if (op == "BT") p_Listener.BeginTextBlock();
                if (op == "ET") p_Listener.EndTextBlock();
                if (op != "Do" || xObjects == null) continue;
                PrStream xObject = PdfReader.GetPdfObject(xObjects.Get((PdfName)operands[0])) as PrStream;
                if (xObject != null && PdfName.Image.Equals(xObject.Get(PdfName.Subtype)))
                {
                    p_Listener.RenderImage(new ImageRenderInfo(xObject));
                }
            }
        }
    }
}
