/*
 * Error-correction levels; Low is zero, so an unset QRCodeParam.Level means Low.
 */
namespace Pelrinor.QRCode.Enums
{
    /// <summary>
    /// 容错级别
    /// </summary>
    public enum ErrorCorrectionLevel
    {
        Low,
        Quartus,
        High,
        Muximum
    }
}
