namespace EleInvoicePrint
{
    /// <summary>
    ///     授权方式：电脑硬件(试用/激活码)或USB加密锁。
    ///     默认值为PC_HW，未插加密锁的电脑须经过试用期检查。
    /// </summary>
    public enum KEY_TYPE
    {
        PC_HW,
        USB_KEY
    }
}
