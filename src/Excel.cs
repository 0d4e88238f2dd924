using System;
using Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;

namespace MaskData
{
    /// <summary>
    /// Opens a workbook in a visible Excel instance, masks the number kinds enabled in the user's
    /// settings in every used cell, reports the outcome, then quits Excel.
    /// </summary>
    class Excel
    {
        /// <summary>
        /// Kept as a field, as in Word. It is set once the masking pass changes a cell.
        /// </summary>
        private bool showSuccess;

        /// <summary>
        /// Any failure while starting Excel or opening the file is shown to the user and not
        /// logged. In that case the scan never runs, so a started Excel is quit here.
        /// </summary>
        public void ExcelOpenSpreadsheets(string spreadsheetPath)
        {
            Microsoft.Office.Interop.Excel.Application applicationClass = null;
            Workbook _workbook = null;
            try
            {
                applicationClass = new Microsoft.Office.Interop.Excel.ApplicationClass();

                // Excel stays visible, so the user can review the workbook once the run is done.
                applicationClass.Visible = true;
                _workbook = applicationClass.Workbooks.Open(spreadsheetPath);

                // The scan also quits Excel and releases the COM objects.
                ExcelScan(applicationClass, _workbook);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception: " + e);
                if (applicationClass != null && _workbook == null)
                    applicationClass.Quit();
            }
        }

        /// <summary>
        /// Replaces each match of the enabled kinds in every used cell of every worksheet with its
        /// own salted hash. The settings are read from the registry on every call.
        /// </summary>
        public void ExcelScan(Microsoft.Office.Interop.Excel.Application _excelApp, Workbook _workbook)
        {
            try
            {
                Regex shapes = Text.ChosenShapes("ExcelEnableHash");
                if (shapes != null)
                {
                    foreach (Worksheet sheet in _workbook.Worksheets)
                    {
                        foreach (Range cell in sheet.UsedRange.Cells)
                        {
                            // Value2 is a number for a numeric cell, so it is read as text. Only a
                            // changed cell is written back, so other cells keep their type.
                            string value = Convert.ToString(cell.Value2);
                            string masked = Text.Mask(value, shapes);
                            if (masked != value)
                            {
                                cell.Value2 = masked;
                                showSuccess = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Text.LogError(ex);
            }

            Text.ShowOutcome(showSuccess);

            // Quitting lets Excel apply its usual handling of unsaved changes.
            _excelApp.Quit();

            #region Cleanup

            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (System.Runtime.InteropServices.Marshal.IsComObject(_workbook))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_workbook);
            if (System.Runtime.InteropServices.Marshal.IsComObject(_excelApp))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_excelApp);

            #endregion
        }
    }
}
