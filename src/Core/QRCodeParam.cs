using System.Drawing;

namespace Pelrinor.QRCode.Core
{
    /// <summary>
    /// 二维码参数
    /// </summary>
    public class QRCodeParam
    {
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 每个模块的像素数
        /// </summary>
        public int Size { get; set; } = 10;

        /// <summary>
        /// 前景色
        /// </summary>
        public Color Foreground { get; set; } = Color.Black;

        /// <summary>
        /// 背景色
        /// </summary>
        public Color Background { get; set; } = Color.White;

        /// <summary>
        /// Logo 图片路径，为空时不绘制
        /// </summary>
        public string Logo { get; set; }

        /// <summary>
        /// 容错级别
        /// </summary>
        public Enums.ErrorCorrectionLevel Level { get; set; }
    }
}
