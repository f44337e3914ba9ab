/*
 * Computes a 16-bit CRC with polynomial 0x8408, shifting right, using a table built once per
 * instance: construct, pass bytes to input in one or more calls, then read getCRC.
 */
namespace com.garvilin.Common.IO {
public class CRC
{
    private readonly static int CRCPOLY=0x8408;
    private int crc;
    private int[] crctable=new int[256];

    //テーブルの作成
    public CRC()
    {
        for(int i=0;i<=255;i++)
        {
            int j;
            int r = i;

            for(j=0;j<8;j++)
            {
                if((r & 0x0001)!=0)
                {
                    r = (r >> 1 ) ^ CRCPOLY;
                }else{
                    r = (r >> 1);
                }
            }
            crctable[i]=r;
        }
        crc = 0xffff;
    }

    //データからCRCを計算
    public void input(byte[] buf,int size)
    {
        for(int i=0;i<size;i++)
        {
            // The register carries over between calls, so several input calls extend one checksum;
            // only the first size bytes of buf are read.
            crc = (crc >> 8) ^ crctable[(crc & 0x00ff) ^ (buf[i] & 0x00ff)];
        }
    }

    //最後にCRCを取る。
    public int  getCRC()
    {
        // The register starts at 0xffff, and the result is inverted before it is returned.
        return (crc ^ 0xffff);
    }
}
}
