/*
 * Computes a CRC-16/MODBUS checksum bit by bit over the first len bytes of buf and returns the
 * 16-bit value in an int. With len 0 the loop is skipped and 0xFFFF comes back.
 */
namespace Test_Tools
{
    public class CRC16
    {
        //CRC-16/MODBUS：初值0xFFFF，反序多项式0xA001
        public int Get_CRC16(byte[] buf, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 0x0001)
                        crc = (crc >> 1) ^ 0xA001;
                    else
                        crc = crc >> 1;
                }
            }
            return crc;
        }
    }
}
