/*
 * Reads the volume serial number of drive C through the Windows GetVolumeInformation call and
 * returns it as lowercase hexadecimal text.
 */
using System.Runtime.InteropServices;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// 获取硬盘码
    /// </summary>
    public static class GetMCode
    {
        [DllImport("kernel32.dll", EntryPoint="GetVolumeInformation")]
        private static extern int GetVolumeInformation(string lpRootPathName,string lpVolumeNameBuffer,int nVolumeNameSize,ref int lpVolumeSerialNumber,int lpMaximumComponentLength,int lpFileSystemFlags,string lpFileSystemNameBuffer, int nFileSystemNameSize);


        //获取硬盘卷序列号
        private static string GetVolOf(string drvID)
        {
            int Retn=0,MaxLen=0,VolFlags=0;
            string VolNam=null,FilSysNam=null;
            // Only the serial number output is read. The name buffers are passed as null and the
            // return value is not checked, so if the call writes nothing, Retn stays 0 and the
            // result is "0".
            GetVolumeInformation(drvID+":\\",VolNam,256,ref Retn,MaxLen,VolFlags,FilSysNam,256);
            // The "x" format gives lowercase hex without leading zeros, so 305419896 becomes
            // "12345678".
            return Retn.ToString("x");
        }

        public static string GetVal()
        {
            return GetVolOf("c");
        }

    }
}
