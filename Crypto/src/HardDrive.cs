/*
 * Holds one logical disk's device identifier and volume serial number.
 */
namespace Crypto
{
    public class HardDrive
    {
        public string DeviceId { get; set; }
        public string SerialNo { get; set; }
    }
}
