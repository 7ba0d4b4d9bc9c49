/*
 * Shows the frmOffline form modally and writes the DialogResult it returns to the console.
 */
using System;
using RaldeFen;

static class Program
{
 [STAThread]
 static void Main()
 {
 Console.WriteLine(new frmOffline().ShowDialog());
 }
}
