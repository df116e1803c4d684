using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace DemoQrCode
{
    /// <summary>二维码生成（ZXing.Net）。</summary>
    public class BarcodeHelper
    {
        /// <summary>生成内容为 text 的二维码图片（UTF-8 编码），大小 width × height 像素。</summary>
        public static Image Generate1(string text, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions
                {
                    CharacterSet = "UTF-8",
                    DisableECI = true,
                    Width = width,
                    Height = height,
                    Margin = 1
                }
            };
            return writer.Write(text);
        }
    }
}
