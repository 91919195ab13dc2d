using System.Drawing;

namespace Pelrinor.QRCode.Core
{
    /// <summary>
    /// 二维码服务基类
    /// </summary>
    public abstract class QRCodeServiceBase
    {
        private QRCodeParam _param;

        /// <summary>
        /// 生成二维码 PNG 图片
        /// </summary>
        public byte[] Generate(QRCodeParam param)
        {
            _param = param;
            HandlerCorrectionLevel(param.Level);
            return Create(param);
        }

        /// <summary>
        /// 设置容错级别
        /// </summary>
        protected abstract void HandlerCorrectionLevel(Enums.ErrorCorrectionLevel level);

        /// <summary>
        /// 生成二维码图片字节
        /// </summary>
        protected abstract byte[] Create(QRCodeParam param);

        /// <summary>
        /// 读取 Logo 图片，未设置时返回 null
        /// </summary>
        protected Bitmap GetLogo()
        {
            return string.IsNullOrEmpty(_param.Logo) ? null : new Bitmap(_param.Logo);
        }
    }
}
