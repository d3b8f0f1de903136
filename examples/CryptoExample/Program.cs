using System;
using Crypto;

namespace CryptoExample
{
    /// <summary>
    /// Encrypts a 16-character text and decrypts it back, then prints this machine's id and its
    /// network adapters. Usage: CryptoExample.exe &lt;16-character text&gt;
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            var crypto = new CryptoSharp();
            try
            {
                string encrypted = crypto.Encrypt(args.Length > 0 ? args[0] : string.Empty);
                Console.WriteLine("Encrypted: " + encrypted);
                Console.WriteLine("Decrypted: " + crypto.Decrypt(encrypted));
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }

            Console.WriteLine("Machine id: " + new MachineIdGenerator().GenerateId(string.Empty));
            foreach (NetworkAdapter adapter in new WmiAdapters().ComputerNetworkAdapters)
                Console.WriteLine("Network adapter: {0} {1} {2} {3}", adapter.DeviceId, adapter.Name, adapter.AdapterType, adapter.MacAddress);
            return 0;
        }
    }
}
