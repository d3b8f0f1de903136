/*
 * Carries one network adapter's type, numeric type id, device id, MAC address and name.
 */
namespace Crypto
{
    public class NetworkAdapter
    {
        public string AdapterType { get; set; }
        public int AdapterTypeId { get; set; }
        public string DeviceId { get; set; }
        public string MacAddress { get; set; }
        public string Name { get; set; }
    }
}
