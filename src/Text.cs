using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MaskData
{
    /// <summary>
    /// Masks the number kinds enabled in the user's settings in a plain text file, writes the text
    /// back to the same file and reports the outcome. The shapes, the choice of kinds and the
    /// messages here also serve Excel.
    /// </summary>
    class Text
    {
        // The five shapes of WordScan as .NET Regex, where \b stands for Word's < and >.
        const string ssn = @"\b[0-9]{3}-[0-9]{2}-[0-9]{4}\b";
        const string ssn2 = @"\b[0-9]{9}\b";
        const string cc = @"\b[0-9]{4}[ ]{1}[0-9]{4}[ ]{1}[0-9]{4}[ ]{1}[0-9]{4}\b";
        const string wellsAccount = @"\b[0-9]{10}\b";
        const string BankOfAmerica = @"\b[0-9]{5}-[0-9]{5}\b";

        /// <summary>
        /// Kept as a field, as in Word. It is set once a masking pass finds text to mask.
        /// </summary>
        private bool showSuccess;

        public void OpenText(string textPath)
        {
            try
            {
                Regex shapes = ChosenShapes("TextEnableHash");
                if (shapes != null)
                {
                    string text = File.ReadAllText(textPath);
                    string masked = Mask(text, shapes);
                    if (masked != text)
                    {
                        File.WriteAllText(textPath, masked);
                        showSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            ShowOutcome(showSuccess);
        }

        /// <summary>
        /// Reads the settings as WordScan does, with enableHash naming the file type's switch: with
        /// the switch on and no kind chosen every kind is masked, else each chosen kind. Returns
        /// one Regex of all the chosen shapes, or null when there is nothing to mask.
        /// </summary>
        public static Regex ChosenShapes(string enableHash)
        {
            string EnableHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", enableHash, "Unchecked"));
            string SSNHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "SSNHash", "Unchecked"));
            string CCHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "CCHash", "Unchecked"));
            string WellsHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "WellsHash", "Unchecked"));
            string Bank = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "BAHash", "Unchecked"));

            List<string> shapes = new List<string>();
            if (EnableHash == "Checked" && SSNHash == "Unchecked" && CCHash == "Unchecked" && WellsHash == "Unchecked" && Bank == "Unchecked")
                shapes.AddRange(new string[] { ssn, ssn2, cc, wellsAccount, BankOfAmerica });
            if (EnableHash == "Checked" && SSNHash == "Checked")
                shapes.AddRange(new string[] { ssn, ssn2 });
            if (EnableHash == "Checked" && CCHash == "Checked")
                shapes.Add(cc);
            if (EnableHash == "Checked" && WellsHash == "Checked")
                shapes.Add(wellsAccount);
            if (EnableHash == "Checked" && Bank == "Checked")
                shapes.Add(BankOfAmerica);

            if (shapes.Count == 0)
                return null;
            return new Regex(string.Join("|", shapes));
        }

        /// <summary>
        /// One pass over the text, so a hash written for one match is never matched again. Each
        /// match gets its own salted hash.
        /// </summary>
        public static string Mask(string text, Regex shapes)
        {
            return shapes.Replace(text, match => SHA2Hash.ComputeHash(match.Value, "SHA256", null));
        }

        /// <summary>
        /// Logs the exception to mdMain's AppPath, overwriting the last one, and tells the user, as
        /// Word does.
        /// </summary>
        public static void LogError(Exception ex)
        {
            mdMain main = new mdMain();
            StreamWriter sw = new StreamWriter(main.AppPath);
            sw.WriteLine(ex);
            sw.Close();
            sw.Dispose();

            System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
        }

        /// <summary>
        /// WordScan's two closing messages, above the file type's own window.
        /// </summary>
        public static void ShowOutcome(bool showSuccess)
        {
            Form topMost = new Form();
            topMost.TopMost = true;
            if (showSuccess == true)
                System.Windows.Forms.MessageBox.Show(topMost, "Mask Data has finished. Please review your file for any hashed fields.", "Mask Data", MessageBoxButtons.OK);
            else
                System.Windows.Forms.MessageBox.Show(topMost, "Mask Data either didn't find anything to mask or you didn't select an option on the main screen.", "Mask Data", MessageBoxButtons.OK);
            topMost.TopMost = false;
            topMost.Dispose();
        }
    }
}
