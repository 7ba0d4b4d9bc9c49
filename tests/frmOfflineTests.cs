/*
 * xUnit facts check that the form shows the machine code, that it aborts on two given activation
 * codes, and one known value of the XOR check.
 */
using System.Windows.Forms;
using RaldeFen;
using RaldeFen.License;
using Xunit;

public class frmOfflineTests
{
 [Fact]
 public void ShowsMachineCode()
 {
 using(frmOffline f=new frmOffline())
 {
 f.Show();
 string code=f.Controls["tbDrivCode"].Text;
 Assert.Matches("^([0-9A-F]{2}:){5}[0-9A-F]{2}$", code);
 // With the colons removed, the first eight hex digits must equal the system drive serial.
 Assert.Equal(Lic.GetSystemDriveId().ToString("X8"), code.Replace(":", "").Substring(0, 8));
 }
 }
 [Fact]
 public void RefusesShortOrForeignCode()
 {
 foreach(string activationCode in new[]{"ABC", "ABCD1234"})
 {
 // A new form is made for each code, so the result of one attempt does not carry over to the next.
 frmOffline f=new frmOffline();
 f.Show();
 f.Controls["tbActCode"].Text=activationCode;
 ((Button)f.Controls["btnActivate"]).PerformClick();
 Assert.Equal(DialogResult.Abort, f.DialogResult);
 }
 }
 [Fact]
 public void BlockCheck()
 {
 Assert.Equal("0301", Lic.BCC("818C516B"));
 }
}
