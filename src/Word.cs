/*
 * Opens a Word document through COM interop and masks number patterns in it, replacing every match
 * with a salted SHA-256 string from SHA2Hash.ComputeHash. WordOpenDocuments starts a visible Word,
 * opens the file and passes both COM objects to WordScan. WordScan reads per-user registry flags
 * to choose which find-and-replace-all passes to run, logs and shows any pass error, and reports
 * the result in a message box. It then quits Word and releases both COM objects, so neither can be
 * used after it returns. The only state kept between calls on one instance is the showSuccess flag
 * and the shared Missing value.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace MaskData
{
    class Word
    {
        /// <summary>
        /// Missing.Value, passed by ref for every optional COM parameter that should take Word's
        /// default; ref arguments need a variable, which is why this is a field and not an inline
        /// value.
        /// </summary>
        object nullobj = System.Reflection.Missing.Value;

        /// <summary>
        /// Kept as a field, so it carries over if the same instance scans again. It is set once a
        /// replace pass finds text to replace.
        /// </summary>
        private bool showSuccess;

        /// <summary>
        /// Any failure while starting Word or opening the file is shown to the user and not logged.
        /// In that case the scan never runs, so a started Word is quit here.
        /// </summary>
        public void WordOpenDocuments(object documentPath)
        {
            // Both are declared outside the try so that the catch can tell how far startup got.
            Microsoft.Office.Interop.Word.Application applicationClass = null;
            Microsoft.Office.Interop.Word.Document _document = null;
            try
            {
                applicationClass = new Microsoft.Office.Interop.Word.ApplicationClass();

                // Word is left visible, so the user sees the document while the replacements run
                // and until Quit.
                applicationClass.Visible = true;
                // The path must be an object so it can be passed by ref; the fifteen nullobj
                // arguments leave every other Open option at Word's default.
                _document = applicationClass.Documents.Open(ref documentPath,
                                                                    ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj,
                                                                    ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj,
                                                                    ref nullobj, ref nullobj, ref nullobj, ref nullobj);

                // WordScan quits Word and releases the COM objects itself, so nothing is cleaned
                // up here after it returns.
                WordScan(applicationClass, _document);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception: " + e);
                // Quit runs only when Word started but Open failed. An exception that escapes
                // WordScan arrives with _document already set, so Word is not quit here in that
                // case.
                if (applicationClass != null && _document == null)
                    applicationClass.Quit(ref nullobj, ref nullobj, ref nullobj);
            }


        }

        public void WordScan(Microsoft.Office.Interop.Word.Application _wordApp, Microsoft.Office.Interop.Word.Document _wordDocument)
        {

            // Patterns use Word wildcard syntax, not .NET regex: < and > anchor the start and end
            // of a word and {n} means exactly n repeats. So 111-22-3333 matches ssn, and 111223333
            // matches ssn2, but the ten-digit 1112233334 does not, because > requires the word to
            // end after nine digits.
            string ssn = @"<[0-9]{3}-[0-9]{2}-[0-9]{4}>";
            string ssn2 = @"<[0-9]{9}>";
            // Four groups of four digits, each separated by exactly one space, as in 1234 5678
            // 9012 3456.
            string cc = @"<[0-9]{4}[ ]{1}[0-9]{4}[ ]{1}[0-9]{4}[ ]{1}[0-9]{4}>";
            string wellsAccount = @"<[0-9]{10}>";
            string BankOfAmerica = @"<[0-9]{5}-[0-9]{5}>";


            // Created up front only so that every catch block below can use main.AppPath as the
            // log file path.
            mdMain main = new mdMain();

            // Each read yields the stored value, or "Unchecked" when the value name is absent. If
            // the key itself is missing, GetValue returns null and Convert.ToString turns that
            // into "", which equals neither "Checked" nor "Unchecked", so no pass runs at all.
            // Comparisons below are exact and case-sensitive.
            string WordEnableHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "WordEnableHash", "Unchecked"));
            string SSNHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "SSNHash", "Unchecked"));
            string CCHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "CCHash", "Unchecked"));
            string WellsHash = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "WellsHash", "Unchecked"));
            string Bank = Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Mask Data\", "BAHash", "Unchecked"));

            // The master flag is on and none of the four specific flags is set, so all five passes
            // run. A specific flag holding anything other than "Unchecked", even "", skips this
            // block.
            if (WordEnableHash == "Checked" && SSNHash == "Unchecked" && CCHash == "Unchecked" && WellsHash == "Unchecked" && Bank == "Unchecked")
            {
                try
                {
                    // Execute takes its Replace argument as ref object, so the enum is boxed into
                    // a local; each pass boxes its own.
                    object replace = WdReplace.wdReplaceAll;

                    // Find settings persist on Selection.Find between passes. Each pass therefore
                    // clears the formatting constraints and sets MatchWildcards again, since
                    // without it the pattern would be searched as literal text.
                    _wordApp.Selection.Find.ClearFormatting();

                    _wordApp.Selection.Find.MatchWildcards = true;

                    _wordApp.Selection.Find.Text = ssn;
                    // The value read back here is the search pattern itself, not any matched text.
                    // All matches in one pass therefore receive one identical replacement string,
                    // and it differs between passes and runs only because of the random salt.
                    string hashMe = _wordApp.Selection.Find.Text.ToString();

                    // With a null salt, ComputeHash picks 4 to 7 random nonzero bytes and returns
                    // base64 of the 32 hash bytes followed by the salt. For 36 bytes that is 48
                    // characters; for 37 to 39 bytes it is 52, so each match becomes a 48- or
                    // 52-character string.
                    string hashed = SHA2Hash.ComputeHash(hashMe, "SHA256", null);

                    _wordApp.Selection.Find.Replacement.ClearFormatting();
                    _wordApp.Selection.Find.Replacement.Text = hashed;


                    // Replace is the eleventh of Execute's fifteen arguments. Execute returns true
                    // when at least one match was found and replaced; a false result leaves
                    // showSuccess as it was, not false.
                    if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                        showSuccess = true;


                    // Each of the remaining four passes has its own try, so a failure in one is
                    // logged and the next still runs. A failure in the ssn pass above jumps to the
                    // outer catch instead and skips all four.
                    try
                    {

                        object replace2 = WdReplace.wdReplaceAll;

                        _wordApp.Selection.Find.ClearFormatting();

                        _wordApp.Selection.Find.MatchWildcards = true;

                        _wordApp.Selection.Find.Text = ssn2;
                        string hashMe2 = _wordApp.Selection.Find.Text.ToString();

                        string hashed2 = SHA2Hash.ComputeHash(hashMe2, "SHA256", null);

                        _wordApp.Selection.Find.Replacement.ClearFormatting();
                        _wordApp.Selection.Find.Replacement.Text = hashed2;


                        if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace2, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                            showSuccess = true;


                    }
                    catch (Exception ex)
                    {
                        // The StreamWriter constructor with only a path overwrites the file, so
                        // the log holds just the latest exception. If writing the log throws, that
                        // exception leaves WordScan and the remaining passes do not run.
                        StreamWriter sw = new StreamWriter(main.AppPath);
                        sw.WriteLine(ex);
                        sw.Close();
                        sw.Dispose();

                        // The box is modal, so scanning resumes with the next pass only after the
                        // user dismisses it.
                        System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
                    }

                    try
                    {

                        object replace3 = WdReplace.wdReplaceAll;

                        _wordApp.Selection.Find.ClearFormatting();

                        _wordApp.Selection.Find.MatchWildcards = true;

                        _wordApp.Selection.Find.Text = cc;
                        string hashMe3 = _wordApp.Selection.Find.Text.ToString();

                        string hashed3 = SHA2Hash.ComputeHash(hashMe3, "SHA256", null);

                        _wordApp.Selection.Find.Replacement.ClearFormatting();
                        _wordApp.Selection.Find.Replacement.Text = hashed3;


                        if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace3, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                            showSuccess = true;


                    }
                    catch (Exception ex)
                    {
                        StreamWriter sw = new StreamWriter(main.AppPath);
                        sw.WriteLine(ex);
                        sw.Close();
                        sw.Dispose();

                        System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");

                    }

                    try
                    {

                        object replace4 = WdReplace.wdReplaceAll;

                        _wordApp.Selection.Find.ClearFormatting();

                        _wordApp.Selection.Find.MatchWildcards = true;

                        _wordApp.Selection.Find.Text = wellsAccount;
                        string hashMe4 = _wordApp.Selection.Find.Text.ToString();

                        string hashed4 = SHA2Hash.ComputeHash(hashMe4, "SHA256", null);

                        _wordApp.Selection.Find.Replacement.ClearFormatting();
                        _wordApp.Selection.Find.Replacement.Text = hashed4;


                        if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace4, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                            showSuccess = true;

                    }
                    catch (Exception ex)
                    {
                        StreamWriter sw = new StreamWriter(main.AppPath);
                        sw.WriteLine(ex);
                        sw.Close();
                        sw.Dispose();

                        System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");

                    }

                    try
                    {

                        object replace5 = WdReplace.wdReplaceAll;

                        _wordApp.Selection.Find.ClearFormatting();

                        _wordApp.Selection.Find.MatchWildcards = true;

                        _wordApp.Selection.Find.Text = BankOfAmerica;
                        string hashMe5 = _wordApp.Selection.Find.Text.ToString();

                        string hashed5 = SHA2Hash.ComputeHash(hashMe5, "SHA256", null);

                        _wordApp.Selection.Find.Replacement.ClearFormatting();
                        _wordApp.Selection.Find.Replacement.Text = hashed5;


                        if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace5, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                            showSuccess = true;

                    }
                    catch (Exception ex)
                    {
                        StreamWriter sw = new StreamWriter(main.AppPath);
                        sw.WriteLine(ex);
                        sw.Close();
                        sw.Dispose();

                        System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");

                    }
                }
                catch (Exception ex)
                {
                    // Reached when the ssn pass itself fails. The four later passes in this block
                    // are then skipped.
                    StreamWriter sw = new StreamWriter(main.AppPath);
                    sw.WriteLine(ex);
                    sw.Close();
                    sw.Dispose();

                    System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                            This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                            Please send the full log to errors@helpdesk.example. Thank you.");
                }
            }

            // These four blocks are independent ifs and run in this order: SSN, CC, ten-digit,
            // then five-hyphen-five. The SSN flag covers both the hyphenated and the nine-digit
            // pattern. A specific flag set to "Checked" while the master flag is not runs nothing.
            if (WordEnableHash == "Checked" && SSNHash == "Checked")
            {
                try
                {

                    object replace = WdReplace.wdReplaceAll;

                    _wordApp.Selection.Find.ClearFormatting();

                    _wordApp.Selection.Find.MatchWildcards = true;

                    _wordApp.Selection.Find.Text = ssn;
                    string hashMe = _wordApp.Selection.Find.Text.ToString();

                    string hashed = SHA2Hash.ComputeHash(hashMe, "SHA256", null);

                    _wordApp.Selection.Find.Replacement.ClearFormatting();
                    _wordApp.Selection.Find.Replacement.Text = hashed;


                    if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                        showSuccess = true;


                    // Nested so that a failure in the nine-digit pass is logged without affecting
                    // the hyphenated pass. A failure in the hyphenated pass skips this one.
                    try
                    {

                        object replace2 = WdReplace.wdReplaceAll;

                        _wordApp.Selection.Find.ClearFormatting();

                        _wordApp.Selection.Find.MatchWildcards = true;

                        _wordApp.Selection.Find.Text = ssn2;
                        string hashMe2 = _wordApp.Selection.Find.Text.ToString();

                        string hashed2 = SHA2Hash.ComputeHash(hashMe2, "SHA256", null);

                        _wordApp.Selection.Find.Replacement.ClearFormatting();
                        _wordApp.Selection.Find.Replacement.Text = hashed2;


                        if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace2, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                            showSuccess = true;

                    }
                    catch (Exception ex)
                    {
                        StreamWriter sw = new StreamWriter(main.AppPath);
                        sw.WriteLine(ex);
                        sw.Close();
                        sw.Dispose();

                        System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");

                    }
                }
                catch (Exception ex)
                {
                    StreamWriter sw = new StreamWriter(main.AppPath);
                    sw.WriteLine(ex);
                    sw.Close();
                    sw.Dispose();

                    System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
                }
            }

            // The card pass shares the same hashing and reporting as the SSN passes, with the
            // space-separated pattern.
            if (WordEnableHash == "Checked" && CCHash == "Checked")
            {
                try
                {

                    object replace = WdReplace.wdReplaceAll;

                    _wordApp.Selection.Find.ClearFormatting();

                    _wordApp.Selection.Find.MatchWildcards = true;

                    _wordApp.Selection.Find.Text = cc;
                    string hashMe = _wordApp.Selection.Find.Text.ToString();

                    string hashed = SHA2Hash.ComputeHash(hashMe, "SHA256", null);

                    _wordApp.Selection.Find.Replacement.ClearFormatting();
                    _wordApp.Selection.Find.Replacement.Text = hashed;


                    if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                        showSuccess = true;



                }
                catch (Exception ex)
                {
                    StreamWriter sw = new StreamWriter(main.AppPath);
                    sw.WriteLine(ex);
                    sw.Close();
                    sw.Dispose();

                    System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
                }
            }

            // Ten digits forming a whole word; nine- or eleven-digit numbers are not matched.
            if (WordEnableHash == "Checked" && WellsHash == "Checked")
            {

                try
                {

                    object replace = WdReplace.wdReplaceAll;

                    _wordApp.Selection.Find.ClearFormatting();

                    _wordApp.Selection.Find.MatchWildcards = true;

                    _wordApp.Selection.Find.Text = wellsAccount;
                    string hashMe = _wordApp.Selection.Find.Text.ToString();

                    string hashed = SHA2Hash.ComputeHash(hashMe, "SHA256", null);

                    _wordApp.Selection.Find.Replacement.ClearFormatting();
                    _wordApp.Selection.Find.Replacement.Text = hashed;


                    if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                        showSuccess = true;



                }
                catch (Exception ex)
                {
                    StreamWriter sw = new StreamWriter(main.AppPath);
                    sw.WriteLine(ex);
                    sw.Close();
                    sw.Dispose();

                    System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
                }
            }

            // Five digits, a hyphen, then five digits, forming a whole word.
            if (WordEnableHash == "Checked" && Bank == "Checked")
            {
                try
                {

                    object replace = WdReplace.wdReplaceAll;

                    _wordApp.Selection.Find.ClearFormatting();

                    _wordApp.Selection.Find.MatchWildcards = true;

                    _wordApp.Selection.Find.Text = BankOfAmerica;
                    string hashMe = _wordApp.Selection.Find.Text.ToString();

                    string hashed = SHA2Hash.ComputeHash(hashMe, "SHA256", null);

                    _wordApp.Selection.Find.Replacement.ClearFormatting();
                    _wordApp.Selection.Find.Replacement.Text = hashed;


                    if (_wordApp.Selection.Find.Execute(ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref replace, ref nullobj, ref nullobj, ref nullobj, ref nullobj))
                        showSuccess = true;



                }
                catch (Exception ex)
                {
                    StreamWriter sw = new StreamWriter(main.AppPath);
                    sw.WriteLine(ex);
                    sw.Close();
                    sw.Dispose();

                    System.Windows.Forms.MessageBox.Show("An error with the program has occurred, however the program is still operational. \r\n                                                    This error has been logged at C:\\Program Files\\Mask Data\\error.txt. \r\n                                                    Please send the full log to errors@helpdesk.example. Thank you.");
                }
            }

            //Show success
            if (showSuccess == true)
            {
                // A hidden form with TopMost set is used as the owner of the message box. The box
                // is modal, so Quit below is not reached until the user clicks OK. showSuccess may
                // also be true from an earlier scan on this instance.
                Form topMost = new Form();
                topMost.TopMost = true;
                System.Windows.Forms.MessageBox.Show(topMost, "Mask Data has finished. Please review your file for any hashed fields.", "Mask Data", MessageBoxButtons.OK);
                topMost.TopMost = false;
                topMost.Dispose();
            }
            else
            {
                // This one message covers both outcomes that leave showSuccess false: no flags
                // selected and no matches found.
                Form topMost = new Form();
                topMost.TopMost = true;
                System.Windows.Forms.MessageBox.Show(topMost, "Mask Data either didn't find anything to mask or you didn't select an option on the main screen.", "Mask Data", MessageBoxButtons.OK);
                topMost.TopMost = false;
                topMost.Dispose();
            }

            // Every Quit argument is Missing, including whether to save changes; no code here
            // saves the document. After this call neither COM object may be used.
            _wordApp.Quit(ref nullobj, ref nullobj, ref nullobj);

            #region Cleanup

            // Collecting and waiting for finalizers releases the wrappers of temporary COM objects
            // reached through property chains, such as Selection, Find and Replacement, which were
            // never stored in variables and so cannot be released explicitly.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The IsComObject checks guard ReleaseComObject, which throws ArgumentException when
            // given an object that is not a COM object.
            if (System.Runtime.InteropServices.Marshal.IsComObject(_wordDocument))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_wordDocument);
            if (System.Runtime.InteropServices.Marshal.IsComObject(_wordApp))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_wordApp);

            #endregion

        }
    }
}
