/*
 * Offline activation dialog: on load it shows a machine code built from the system drive id, and
 * on OK it checks that the entered code starts with the product id in hex, then passes the middle
 * of the code to License.Lic.cl. It closes with OK or Abort. SetProductId must be called before
 * the button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace RaldeFen
{
 public class frmOffline : Form
 {
 int productId;
 IContainer components;
 Label label1;
 TextBox tbDrivCode;
 Label label2;
 Button btnActivate;
 TextBox tbActCode;
 Label label3;
 Label label4;

 public frmOffline()
 {
 InitializeComponent();
 }
 public int ProductId
 {
 get
 {
 return productId;
 }
 }
 internal void SetProductId(int s)
 {
 productId=s;
 }
 void frmOffline_Load(object s, EventArgs v)
 {
 int driveId=License.Lic.GetSystemDriveId();
 string machineCode=driveId.ToString("X8");
 machineCode+=License.Lic.BCC(machineCode);
 // Inserting from the right at 10, 8, 6, 4 and 2 keeps the lower positions unshifted, so the first
 // ten characters split into pairs. The code must be at least ten characters long here.
 for(int index=10;index>=2;index-=2)
 {
 machineCode=machineCode.Insert(index, ":");
 }
 tbDrivCode.Text=machineCode;
 }
 void btnActivate_Click(object s, EventArgs v)
 {
 Thread.Sleep(3*1000);
 string activationCode=tbActCode.Text;
 // A code shorter than eight characters cannot hold both the four-character prefix and the
 // four-character suffix.
 if(activationCode.Length<8)
 {
 DialogResult=DialogResult.Abort;
 Close();
 return;
 }
 string prefix=activationCode.Substring(0, 4);
 string suffix=activationCode.Substring(activationCode.Length-4, 4);
 if(prefix==ProductId.ToString("X4"))
 {
 activationCode=activationCode.Remove(0, prefix.Length);
 activationCode=activationCode.Remove(activationCode.Length-4, 4);
 string licenseKey=activationCode;
 // Format specifiers have no effect on string arguments, so serial is just prefix, a dash, then
 // suffix.
 string serial=String.Format("{0:X4}-{1:X4}", prefix, suffix);
 License.Lic.cl(ProductId, licenseKey, "Student", serial, 2);
 DialogResult=DialogResult.OK;
 Close();
 }
 else
 {
 DialogResult=DialogResult.Abort;
 Close();
 }
 }
 protected override void Dispose(bool disposing)
 {
 if(disposing&&(components!=null))
 {
 components.Dispose();
 }
 base.Dispose(disposing);
 }
 void InitializeComponent()
 {
 label1=new Label();
 tbDrivCode=new TextBox();
 label2=new Label();
 btnActivate=new Button();
 tbActCode=new TextBox();
 label3=new Label();
 label4=new Label();
 SuspendLayout();
 label1.AutoSize=true;
 label1.Location=new Point(32, 34);
 label1.Margin=new Padding(4, 0, 4, 0);
 label1.Name="label1";
 label1.Size=new Size(112, 20);
 label1.TabIndex=0;
 label1.Text="How you call";
 tbDrivCode.Location=new Point(169, 29);
 tbDrivCode.Margin=new Padding(4, 5, 4, 5);
 tbDrivCode.Name="tbDrivCode";
 tbDrivCode.ReadOnly=true;
 tbDrivCode.Size=new Size(238, 27);
 tbDrivCode.TabIndex=1;
 label2.AutoSize=true;
 label2.Location=new Point(32, 81);
 label2.Margin=new Padding(4, 0, 4, 0);
 label2.Name="label2";
 label2.Size=new Size(432, 20);
 label2.TabIndex=2;
 label2.Text="Please call (800) 555-0100 to purchase and receive your activation code";
 btnActivate.Location=new Point(206, 290);
 btnActivate.Name="btnActivate";
 btnActivate.Size=new Size(80, 38);
 btnActivate.TabIndex=3;
 btnActivate.Text="OK";
 btnActivate.UseVisualStyleBackColor=true;
 btnActivate.Click+=btnActivate_Click;
 tbActCode.Location=new Point(169, 210);
 tbActCode.Margin=new Padding(4, 5, 4, 5);
 tbActCode.Name="tbActCode";
 tbActCode.Size=new Size(238, 27);
 tbActCode.TabIndex=5;
 label3.AutoSize=true;
 label3.Location=new Point(32, 215);
 label3.Margin=new Padding(4, 0, 4, 0);
 label3.Name="label3";
 label3.Size=new Size(94, 20);
 label3.TabIndex=4;
 label3.Text="Enter license";
 label4.Location=new Point(32, 150);
 label4.Margin=new Padding(4, 0, 4, 0);
 label4.Name="label4";
 label4.Size=new Size(432, 55);
 label4.TabIndex=6;
 label4.Text="Display 75% of the code that was shown in License manager (for example: in the manager  you saw 1-2000:70001:12345:5AB, show :12345: )";
 AutoScaleDimensions=new SizeF(8F, 20F);
 AutoScaleMode=AutoScaleMode.Font;
 ClientSize=new Size(507, 340);
 Controls.Add(label4);
 Controls.Add(tbActCode);
 Controls.Add(label3);
 Controls.Add(btnActivate);
 Controls.Add(label2);
 Controls.Add(tbDrivCode);
 Controls.Add(label1);
 Font=new Font("Times New Roman", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
 FormBorderStyle=FormBorderStyle.FixedDialog;
 Margin=new Padding(4, 5, 4, 5);
 MaximizeBox=false;
 MinimizeBox=false;
 Name="AccessForm";
 StartPosition=FormStartPosition.CenterParent;
 Text="Prime Personal License";
 Load+=frmOffline_Load;
 ResumeLayout(false);
 PerformLayout();
 }
 }
}
