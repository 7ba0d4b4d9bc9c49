/*
 * Reads the system drive's volume serial number, computes a four-digit hex XOR check over pairs of
 * characters, and stores license details as values under a per-product key in the current user's
 * registry.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace RaldeFen.License
{
 public static class Lic
 {
 [DllImport("kernel32")]
 static extern bool GetVolumeInformation(string root, StringBuilder name, int nameSize, out uint serial, out uint maxLength, out uint flags, StringBuilder fsName, int fsNameSize);
 public static int GetSystemDriveId()
 {
 uint serial, maxLength, flags;
 // The trailing backslash turns the SystemDrive value, such as C:, into the root path C:\.
 GetVolumeInformation(Environment.GetEnvironmentVariable("SystemDrive")+"\\", null, 0, out serial, out maxLength, out flags, null, 0);
 return (int)serial;
 }
 public static string BCC(string s)
 {
 int bcc=0;
 // Reads index+1 on each step, so s must have an even length.
 for(int index=0;index<s.Length;index+=2)
 {
 // The high character is shifted up eight bits, so "818C516B" gives 0x3831^0x3843^0x3531^0x3642 =
 // 0x0301.
 bcc^=s[index]<<8|s[index+1];
 }
 return bcc.ToString("X4");
 }
 public static void cl(int productId, string licenseKey, string name, string serial, int type)
 {
 // The product id as four hex digits names the subkey, so 1 becomes 0001.
 using(RegistryKey key=Registry.CurrentUser.CreateSubKey(@"Software\RaldeFen\"+productId.ToString("X4")))
 {
 key.SetValue("Key", licenseKey);
 key.SetValue("Name", name);
 key.SetValue("Serial", serial);
 key.SetValue("Type", type);
 }
 }
 }
}
