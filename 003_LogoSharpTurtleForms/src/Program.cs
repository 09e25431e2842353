/*
 * Sets up Windows Forms visual styles, then runs the turtle program's MainForm on an STA thread.
 */
using System;
using System.Windows.Forms;
using LogoSharp.Turtle.Forms;

namespace LogoSharp.Turtle
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm());
        }
    }
}
