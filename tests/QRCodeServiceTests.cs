/*
 * Renders through QRCoderQRCodeService, decodes the PNG into a Bitmap, and checks size, colours,
 * logo and level handling.
 */
using System;
using System.Drawing;
using System.IO;
using Pelrinor.QRCode.Core;
using Pelrinor.QRCode.Enums;
using Pelrinor.QRCode.QRCoder;
using Xunit;

namespace Pelrinor.QRCode.Tests
{
    public class QRCodeServiceTests
    {
        static Bitmap Make(QRCodeParam p) => new Bitmap(new MemoryStream(new QRCoderQRCodeService().Generate(p)));

        [Fact]
        public void DrawsGivenSizeAndColours()
        {
            var image = Make(new QRCodeParam { Content = "hi", Size = 3, Foreground = Color.Blue, Background = Color.Lime });
            // 21 modules plus a four-module border each side, at 3 pixels each, gives 87.
            Assert.Equal((21 + 8) * 3, image.Width);
            Assert.Equal(Color.Lime.ToArgb(), image.GetPixel(0, 0).ToArgb());
            // Pixel 13 falls in module 4, just past the border: the finder pattern's dark corner.
            Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(13, 13).ToArgb());
        }

        [Theory]
        [InlineData(ErrorCorrectionLevel.Low, 3)]
        [InlineData(ErrorCorrectionLevel.Quartus, 4)]
        [InlineData(ErrorCorrectionLevel.High, 5)]
        [InlineData(ErrorCorrectionLevel.Muximum, 6)]
        public void LevelSetsVersion(ErrorCorrectionLevel level, int version) =>
            Assert.Equal(25 + 4 * version, Make(new QRCodeParam { Content = new string('a', 47), Size = 1, Level = level }).Width);

        [Fact]
        public void DrawsLogoInCentre()
        {
            var path = Path.GetTempFileName();
            var logo = new Bitmap(9, 9);
            Graphics.FromImage(logo).Clear(Color.Red);
            logo.Save(path);
            var image = Make(new QRCodeParam { Content = "hi", Logo = path });
            // Default Size 10 gives a 290-pixel image for "hi", so 145 is the centre.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(145, 145).ToArgb());
        }

        [Fact]
        public void UndefinedLevelThrows() =>
            Assert.Throws<NotImplementedException>(() => Make(new QRCodeParam { Content = "x", Level = (ErrorCorrectionLevel)9 }));
    }
}
