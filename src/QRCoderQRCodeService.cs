/*
 * Turns a QRCodeParam's content into PNG image bytes with the QRCoder library. The
 * error-correction level is instance state: HandlerCorrectionLevel stores a mapped level that
 * Create reads when encoding, and until it runs the level is L.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using QRCoder;

namespace Pelrinor.QRCode.QRCoder
{
    /// <summary>
    /// 二维码处理服务
    /// </summary>
    public class QRCoderQRCodeService : Core.QRCodeServiceBase
    {
        private global::QRCoder.QRCodeGenerator.ECCLevel _level;
        private readonly global::QRCoder.QRCodeGenerator _generator;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QRCoderQRCodeService()
        {
            _level = global::QRCoder.QRCodeGenerator.ECCLevel.L;
            _generator = new global::QRCoder.QRCodeGenerator();
        }

        /// <inheritdoc/>
        protected override void HandlerCorrectionLevel(Enums.ErrorCorrectionLevel level)
        {
            // Maps the four levels in order Low→L, Quartus→M, High→Q, Muximum→H; any other value
            // throws and leaves the stored level unchanged.
            switch (level)
            {
                case Enums.ErrorCorrectionLevel.Low:
                    _level = global::QRCoder.QRCodeGenerator.ECCLevel.L;
                    break;
                case Enums.ErrorCorrectionLevel.Quartus:
                    _level = global::QRCoder.QRCodeGenerator.ECCLevel.M;
                    break;
                case Enums.ErrorCorrectionLevel.High:
                    _level = global::QRCoder.QRCodeGenerator.ECCLevel.Q;
                    break;
                case Enums.ErrorCorrectionLevel.Muximum:
                    _level = global::QRCoder.QRCodeGenerator.ECCLevel.H;
                    break;
                default:
                    throw new NotImplementedException("未知容错级别");
            }
        }

        /// <inheritdoc/>
        protected override byte[] Create(Core.QRCodeParam param)
        {
            // Encodes with whatever level is stored at this moment.
            var gen = _generator.CreateQrCode(param.Content, _level);
            // 图片实例对象
            var code = new global::QRCoder.QRCode(gen);
            // 获取绘制好的二维码图片对象
            using (Bitmap bitmap = code.GetGraphic(param.Size, param.Foreground, param.Background, GetLogo(), 15, 20, true))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                // ToArray copies the PNG bytes out, so they stay usable after the stream is
                // disposed.
                return stream.ToArray();
            }
        }
    }
}
