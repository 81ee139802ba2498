/*
 * Fills the about dialog's title and labels with the assembly's name and version, replacing the
 * designer's placeholder text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PoetHelper
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            // Must run first, because the labels set below are only created here.
            InitializeComponent();
            // название и версия программы
            AssemblyName name = typeof(AboutBox1).Assembly.GetName();
            this.Text = "О программе " + name.Name;
            this.labelProductName.Text = name.Name + " - помощник поэта";
            this.labelVersion.Text = "Версия " + name.Version.ToString();
        }
    }
}
