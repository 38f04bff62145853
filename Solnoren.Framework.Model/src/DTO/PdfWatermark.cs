/*
 * Holds PDF watermark settings as plain public fields: a base class with position, alignment,
 * opacity, page selection and view/print flags, extended by a text variant (content, color, font,
 * border) and an image variant (file path, scale ratio).
 */
using System.Drawing;

namespace Solnoren.Framework.Model.DTO
{
    public class PdfTextWatermark : PdfWatermark
    {
        public string TextContent;

        public Color Color;
        public Font Font;

        public int Border;              // better not use in ocx
    }


    public class PdfWatermark
    {
        public double X;
        public double Y;

        /// <summary>
        /// Left unset, this field holds 0, which is CenterMiddle, not None.
        /// </summary>
        public PdfWatermarkAlignment Alignment;

        public int Opacity = 255;       // (0 ~ 255)

        public string Pages = "1";      // Start(offset) (0~n), Count(n), All(-1)

        public bool AllowView;
        public bool AllowPrint = true;      // only for ocx, not support in ActiveX
    }

    public class PdfImageWatermark : PdfWatermark
    {
        public string ImageFilePath;
        public int ImageRatio = 100;    // (1 ~ 100)
    }

    public enum PdfWatermarkAlignment
    {
        None = -1,

        LeftTop = 1,
        CenterTop = 2,
        RightTop = 3,

        LeftMiddle = 4,
        CenterMiddle = 0,
        RightMiddle = 5,

        LeftBottom = 6,
        CenterBottom = 7,
        RightBottom = 8
    }
}
