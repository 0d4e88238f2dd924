/*
 * Runs the main window. On load it writes the version under the current user's Mask Data registry
 * key, calls Application.Exit when neither the Office 12.0 nor the 11.0 Excel install path is
 * found, and restores every checkbox from the string values saved under that key. Apply writes all
 * seven checkbox states back to the same key, so nothing chosen is kept until it is pressed.
 * Checking one of the three file-type boxes clears the other two. The Open menu item then asks for
 * a file of the checked type, refreshes a ".orig" copy beside it and hands the path to the
 * matching handler class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MaskData
{
    public partial class mdMain : Form
    {
        /// <summary>
        /// Full path of the last file picked in OpenFileBox; it is set only when the dialog was not
        /// cancelled.
        /// </summary>
        private string ofn;
        /// <summary>
        /// Written to the registry on every load and shown in the About box.
        /// </summary>
        private string version = "1.0RC1";
        private string appPath = "C:\\\\Program Files\\\\Mask Data\\\\error.txt";

        #region Properties

        public string Ofn { get { return ofn; } set { ofn = value; } }
        public string Version { get { return version; } set { version = value; } }
        public Font MyFont { get { return myFont; } set { myFont = value; } }
        public string AppPath { get { return appPath; } set { appPath = value; } }
        /// <summary>
        /// These return the designer's own controls; assigning one only repoints the field, while
        /// the form keeps showing the control it already holds.
        /// </summary>
        public CheckBox ChkbxSSN { get { return chkbxSSN; } set { chkbxSSN = value; } }
        public CheckBox ChkbxCC { get { return chkbxCC; } set { chkbxCC = value; } }
        public CheckBox ChkbxWellsFargo { get { return chkbxWellsFargo; } set { chkbxWellsFargo = value; } }
        public CheckBox ChkbxBA { get { return chkbxBA; } set { chkbxBA = value; } }
        public CheckBox ChkbxText { get { return chkbxText; } set { chkbxText = value; } }
        public CheckBox ChkbxExcel { get { return chkbxExcel; } set { chkbxExcel = value; } }
        public CheckBox ChkbxWord { get { return chkbxWord; } set { chkbxWord = value; } }
        #endregion

        /// <summary>
        /// The key is created before anything is read, the Excel check runs before the settings are
        /// restored, and the file-type boxes are restored last, where their handlers clear one
        /// another.
        /// </summary>
        private void mdMain_Load(object sender, EventArgs e)
        {
            // Creating or opening the key and closing the handle at once makes sure the key
            // exists, so the reads below fall back to their "Unchecked" defaults.
            Registry.CurrentUser.CreateSubKey("Software\\Mask Data").Close();
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "Version", Version); 
            // The text box is only hidden. It is still restored and saved, so a stored "Checked"
            // value still selects text mode in OpenFileBox.
            ChkbxText.Visible = false;
            checkExcelInstall();
            checkDataTypes();
            checkAppSettings();
        }

        /// <summary>
        /// btnMainApply stores each value as a CheckState name. Only the exact string "Checked"
        /// ticks a box, so a missing value or "Indeterminate" leaves it clear.
        /// </summary>
        private void checkDataTypes()
        {
            string ssnBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "SSNHash", "Unchecked"));
            string ccBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "CCHash", "Unchecked"));
            string wellsBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "WellsHash", "Unchecked"));
            string baBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "BAHash", "Unchecked"));

            ChkbxSSN.Checked = ssnBool.Equals("Checked");
            ChkbxCC.Checked = ccBool.Equals("Checked"); 
            ChkbxWellsFargo.Checked = wellsBool.Equals("Checked");
            ChkbxBA.Checked = baBool.Equals("Checked");
        }

        private void checkAppSettings()
        {
            string textBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "TextEnableHash", "Unchecked"));
            string excelBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "ExcelEnableHash", "Unchecked"));
            string wordBool = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "WordEnableHash", "Unchecked"));
  
            // Order matters because each box clears the other two when checked. If both
            // "TextEnableHash" and "WordEnableHash" read "Checked", Text is set first and then
            // cleared by Word, so Word ends up selected.
            ChkbxText.Checked = textBool.Equals("Checked");
            ChkbxExcel.Checked = excelBool.Equals("Checked");
            ChkbxWord.Checked = wordBool.Equals("Checked");
        }

        private void checkExcelInstall()
        {
            // An empty default means a missing value, or a missing key that makes
            // Convert.ToString(null) return "", counts as not installed.
            string officeValue = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Office\\12.0\\Excel\\InstallRoot\\", "Path", ""));
            string officeOldValue = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Office\\11.0\\Excel\\InstallRoot\\", "Path", ""));

            if (officeValue == "" && officeOldValue == "")
            {
                MessageBox.Show("Excel is not installed. Please install Excel and restart the program.", "Mask Data", MessageBoxButtons.OK);
                Application.Exit();
            }
        }

        public mdMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first checked box among Excel, Word and Text is used. If none is checked,
        /// nothing happens.
        /// </summary>
        public void OpenFileBox()
        {
            if (chkbxExcel.Checked)
            {
                Excel o = new Excel();
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel files | *.xls; *.xlsx";
                if (ofd.ShowDialog() != DialogResult.Cancel)
                {
                    Ofn = ofd.FileName;
                    // File.Copy fails when the target exists, so an old backup is moved aside
                    // first. For report.xls with report.xls.orig present: the old .orig becomes
                    // report.xls.temp, the current file is copied to report.xls.orig, and the
                    // .temp is deleted. The .orig then holds the file as it was just before this
                    // open.
                    if (File.Exists(Ofn + ".orig"))
                    {
                        File.Move(Ofn + ".orig", Ofn + ".temp");
                        File.Copy(Ofn, Ofn + ".orig");
                        File.Delete(Ofn + ".temp");
                    }
                    else
                        File.Copy(Ofn, Ofn + ".orig");
                }
                else
                    return;
                // Reached only after a file was picked, because cancelling returns above.
                o.ExcelOpenSpreadsheets(Ofn);
            }
            else if (chkbxWord.Checked)
            {
                Word w = new Word();
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Word files | *.doc; *.docx";
                if (ofd.ShowDialog() != DialogResult.Cancel)
                {
                    Ofn = ofd.FileName;
                    if (File.Exists(Ofn + ".orig"))
                    {
                        File.Move(Ofn + ".orig", Ofn + ".temp");
                        File.Copy(Ofn, Ofn + ".orig");
                        File.Delete(Ofn + ".temp");
                    }
                    else
                        File.Copy(Ofn, Ofn + ".orig");
                    // This call sits inside the dialog check, so cancelling skips it just as the
                    // return does in the other two branches.
                    w.WordOpenDocuments(Ofn);
                }            
            }
            else if (chkbxText.Checked)
            {
                Text t = new Text();
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Text files | *.txt";
                if (ofd.ShowDialog() != DialogResult.Cancel)
                {
                    Ofn = ofd.FileName;
                    if (File.Exists(Ofn + ".orig"))
                    {
                        File.Move(Ofn + ".orig", Ofn + ".temp");
                        File.Copy(Ofn, Ofn + ".orig");
                        File.Delete(Ofn + ".temp");
                    }
                    else
                        File.Copy(Ofn, Ofn + ".orig");
                }
                else
                    return;

                t.OpenText(Ofn);
            }

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        public void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileBox();
        }

        private void aboutMaskDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = "Mask Data\nVersion " + Version + "\nGNU Public License\nAuthor: Sam Sample <sam.sample@mail.example>";
            string caption = "About Mask Data";
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        /// <summary>
        /// Registry.SetValue stores the CheckState enum as its name string ("Checked" or
        /// "Unchecked"), which is the form that checkDataTypes and checkAppSettings compare
        /// against.
        /// </summary>
        private void btnMainApply_Click(object sender, EventArgs e)
        {
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "ExcelEnableHash", ChkbxExcel.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "TextEnableHash", ChkbxText.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "WordEnableHash", ChkbxWord.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "SSNHash", ChkbxSSN.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "CCHash", ChkbxCC.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "WellsHash", ChkbxWellsFargo.CheckState);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Mask Data\\", "BAHash", ChkbxBA.CheckState);
        }

        /// <summary>
        /// Clearing the other two boxes fires their handlers. Those take the else branch and set a
        /// value that is already false, so the chain stops there and at most one file-type box
        /// stays checked.
        /// </summary>
        private void chkbxExcel_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkbxExcel.Checked)
            {
                ChkbxText.Checked = false;
                ChkbxWord.Checked = false;
            }
            else
                ChkbxExcel.Checked = false;
            
        }

        private void chkbxText_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkbxText.Checked)
            {
                ChkbxExcel.Checked = false;
                ChkbxWord.Checked = false;
            }
            else
                ChkbxText.Checked = false;

        }

        private void chkbxWord_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkbxWord.Checked)
            {
                ChkbxExcel.Checked = false;
                ChkbxText.Checked = false;
            }
            else
                ChkbxWord.Checked = false;
        }

        /// <summary>
        /// Only the four data-type boxes are affected. The change is kept in the registry only
        /// after Apply is pressed.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            ChkbxBA.Checked = true;
            ChkbxCC.Checked = true;
            ChkbxSSN.Checked = true;
            ChkbxWellsFargo.Checked = true;
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            ChkbxBA.Checked = false;
            ChkbxCC.Checked = false;
            ChkbxSSN.Checked = false;
            ChkbxWellsFargo.Checked = false;
        }
    }
}
