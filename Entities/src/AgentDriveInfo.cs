/*
 * Serializable snapshot of a drive's name, type and volume label, plus the remote path for mapped
 * network drives. The DriveInfo constructor copies these values and, for network drives only,
 * calls the Windows WNetGetConnection function from mpr.dll to turn the drive letter into its
 * remote name.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("Name={Name}, DriveType={DriveType}, NetworkPath={NetworkPath}")]
    [Serializable()]
    public class AgentDriveInfo
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName, [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder remoteName, ref int length);

        public AgentDriveInfo()
        {
            Name = "";
            DriveType = DriveType.Fixed;
            NetworkPath = "";
            VolumeLabel = "";
        }

        public AgentDriveInfo(DriveInfo driveInfo)
        {
            Name = driveInfo.Name;
            DriveType = driveInfo.DriveType;
            NetworkPath = "";
            // The label is read only when the drive is ready, because reading VolumeLabel on a
            // drive that is not ready throws IOException.
            VolumeLabel = driveInfo.IsReady ? driveInfo.VolumeLabel : "";

            if (DriveType == DriveType.Network)
            {
                // A name such as "Z:\" is passed as "Z:"; the 512-character capacity is passed by
                // reference as the buffer length.
                var sb = new System.Text.StringBuilder(512);
                var size = sb.Capacity;

                // look up the network path based on the mapped drive letter
                var error = WNetGetConnection(Name.TrimEnd('\\'), sb, ref size);
                // Zero means success; on any other result NetworkPath stays empty.
                if (error == 0)
                {
                    NetworkPath = sb.ToString();
                }
            }
        }

        public string Name { get; set; }

        public DriveType DriveType { get; set; }

        public string NetworkPath { get; set; }

        public string VolumeLabel { get; set; }
    }
}
