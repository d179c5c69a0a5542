/*
 * Checks the license type and activation code passed in, sets the process-wide demo flag, shows a
 * splash screen, and then hosts the scan presenter in a panel that fills the window. The merge
 * presenter is created hidden and held only through its property. Rejected license input closes
 * the form before its components are built. Closing the window asks for confirmation and then
 * passes the running assembly's name to the process-killing helper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using PDFExtractor_v4._0;
using SysFramework.Tools;

namespace PDF_Merge
{
    public partial class MainForm : Form
    {
        //To Declear global Log File.       
        private static ILog m_objLogFile;
        /// <summary>
        /// Set only in the constructor, and true only for a DEMO license with code "100" or "101".
        /// </summary>
        public bool m_bIsDemoVer;

        //For the Scan module
        #region Process Steps PROPERTIES
        public Scan_Presenter ScanPresenterObj { get; set; }
        #endregion

        //For the Process module
        #region PROPERTIES
        public MergeProcessPresenter MergeProcessPresenterObj { get;  set; }
        #endregion

        /// <summary>
        /// Start of the forms
        /// </summary>
        /// <param name="p_LicType"></param>
        /// <param name="p_actCode"></param>
        public MainForm(string p_LicType, string p_actCode)
        {
            m_bIsDemoVer = false;

            string functionName = "MainForm";

            try
            {
                // ToUpper makes the license type case-insensitive, so "demo" and "Demo" both take
                // this branch; a null p_LicType throws here and goes to the catch block.
                if (p_LicType.ToUpper() == "DEMO")
                {
                    if (p_actCode == "100" || p_actCode == "101")
                    {
                        m_bIsDemoVer = true;
                        // The window title below reads Common.IsDemo, not m_bIsDemoVer, so both
                        // must be set together.
                        Common.IsDemo = true;
                    }
                    else
                    {
                        // Any other code under DEMO closes the form and returns before
                        // InitializeComponent, so no controls are created.
                        this.Close();
                        return;
                    }
                }
                else if (p_LicType.ToUpper() == "FULL")
                {
                    if (p_actCode == "101")
                    {
                        // For FULL, "101" also shows an activation message, while "100" goes on
                        // silently; both leave demo mode off.
                        SysUtil.ShowAlert(Common.ProductName, "License activated successfully.");
                        m_bIsDemoVer = false;
                    }
                    else if (p_actCode == "100")
                    {
                        m_bIsDemoVer = false;
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // Any license type other than DEMO or FULL gets this error alert and the form
                    // is closed.
                    SysUtil.ShowAlert(Common.ProductName, "Error occurs while license validation.", Choice.Ok, IconType.ERROR);
                    this.Close();
                    return;
                }

                // The logger is only assigned after the license checks pass.
                m_objLogFile = LogManager.GetLogger("MainForm");

                // Must run before the splash and the panel setup, since it sets the fixed 965x595
                // size and wires the closing handler.
                InitializeComponent();

                doSplash();

                // Product Name With Complete Edition Details
                if (Common.IsDemo)
                {
                    this.Text = "PrinoVex PDF Extractor v4.0 - Demo Version";
                }
                else
                {
                    this.Text = "PrinoVex PDF Extractor v4.0 - Full Version";
                }

                ScanPresenterObj = new Scan_Presenter(this);
                ScanPresenterObj.Dock = DockStyle.Fill;
                ScanPresenterObj.Visible = true;

                // Not added to the panel here, so only the scan presenter is shown at start.
                MergeProcessPresenterObj = new MergeProcessPresenter(this);
                MergeProcessPresenterObj.Visible = false;

                // Adding Container in which the usercontrol will load
                Panel pnlHome = new Panel();
                // Dock Fill overrides this size once the panel is added, so the panel takes the
                // whole client area.
                pnlHome.Size = new Size(800, 519);
                pnlHome.Dock = DockStyle.Fill;
                pnlHome.Controls.Add(ScanPresenterObj);

                this.Controls.Add(pnlHome);
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }

        /// <summary>
        /// To Show the splash Screen on the load window.
        /// </summary>
        private void doSplash()
        {
            string functionName = "doSplash";

            try
            {
                Splash objLoadSplash = new Splash();

                objLoadSplash.Show();
                objLoadSplash.Opacity = 1.0;
                // Update forces the splash to paint now, because the Sleep below blocks the UI
                // thread and no paint messages would be handled.
                objLoadSplash.Update();

                // Holds the constructor, and so the main window's appearance, for four seconds.
                System.Threading.Thread.Sleep(4000);

                objLoadSplash.Close();
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }

        /// <summary>
        /// To stop all bacground processes running by main form and subforms.
        /// </summary>
        private void MainForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            string functionName = "MainForm_FormClosing_1";

            try
            {
                // Answering No sets e.Cancel so the window stays open; any other answer goes on to
                // shut down.
                if (SysUtil.ShowAlert(Common.COMPANY +" "+  Common.ProductName, Common.Camcel_Previous, Choice.YesNo, IconType.QUESTION) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // The process name comes from the executing assembly, so the kill targets
                // processes named after this application.
                string processName = Assembly.GetExecutingAssembly().GetName().Name;
                SysUtil.FindAndKillProcess(processName);
            }
            catch (Exception error)
            {
                m_objLogFile.Error("Function Name" + functionName + error);
            }
        }
    }
}
