using System.Text;

namespace RALVITRA.QRParser
{
    /// <summary>
    /// CRC-16/CCITT-FALSE (polynomial 0x1021, initial value 0xFFFF, no reflection, no final xor)
    /// over the UTF-8 bytes of a string, written as four uppercase hex digits.
    /// </summary>
    public static class CRCCCITT
    {
        public static string CalcCRC16(string data)
        {
            ushort crc = 0xFFFF;
            foreach (var b in Encoding.UTF8.GetBytes(data))
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc.ToString("X4");
        }
    }
}
