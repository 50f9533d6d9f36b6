/*
 * Starts the Windows Forms app behind license checks: the static constructor validates once when
 * the class is first touched, Main validates again, then runs the main form's message loop until
 * it closes.
 */
using SchoolFeeSoftware;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using E74JqdVLEKLdGdWHRv;
using Resources;
using mivaVan;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Serialization;
using System.ServiceModel.Security;
using System.ServiceModel;
using System.Management;

namespace Bootstrap
{// namespace Bootstrap
    [LicenseProvider(typeof(LicenseKeyProvider))]
    static class Launcher
    {// class Launcher 
        static Launcher()
        {
            // Validate throws a LicenseException when no valid license is granted, so startup
            // stops before any window exists.
            LicenseManager.Validate(typeof(LicenseKeyProvider));
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LicenseManager.Validate(typeof(LicenseKeyProvider));
            Application.Run(new frmMain());
        }
    }// class Launcher 
}// namespace Bootstrap
