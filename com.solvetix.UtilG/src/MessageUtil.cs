/*
 * Wraps MessageBox.Show with fixed buttons, icons and captions. Confirmations return the
 * DialogResult the user picked, and the bad-data messages are OK-only warnings built on BadData.
 * MinimumDialogueWidth measures text so a form can be sized to fit it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// The message boxes the programs show.
    /// </summary>
    public sealed class MessageUtil
    {
        /// <summary>
        /// The private constructor prevents instances; every member is static.
        /// </summary>
        private MessageUtil() { }

        public static DialogResult Confirmation(string message)
        {
            return Confirmation(message, "Confirmation");
        }

        public static DialogResult Confirmation(string message, string caption)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ConfirmationCancel(string message)
        {
            return ConfirmationCancel(message, "Confirmation");
        }

        public static DialogResult ConfirmationCancel(string message, string caption)
        {
            // Adds a Cancel button, so callers must handle DialogResult.Cancel as well as Yes and
            // No.
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static void BadData(string message)
        {
            MessageBox.Show(message, "Bad Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void NotSaveBadData(Exception e)
        {
            // The exception's Message follows a fixed prefix. The exception itself is neither
            // rethrown nor logged here.
            BadData("The data are not saved: " + e.Message);
        }

        public static void NotAddBadData(Exception e)
        {
            BadData("The data are not added: " + e.Message);
        }

        public static DialogResult SaveChangesBeforeExist()
        {
            // Yes-or-No only, so the user cannot abort the exit; the variant below adds Cancel.
            return Confirmation("Do you want to save the changes before exit?");
        }

        public static DialogResult SaveChangesBeforeExistWithCancel()
        {
            return ConfirmationCancel("Do you want to save the changes before exit?");
        }

        public static DialogResult ForceToReadNewerFileConfirmation(string fileName)
        {
            // The file name is put into the sentence as given, with no quoting.
            return Confirmation("The data in " + fileName + " were written by a newer version of the program."
                + " Do you want to read them anyway (which may fail)?");
        }

        /// <summary>
        /// The width a dialog needs to show the text on one line.
        /// </summary>
        public static int MinimumDialogueWidth(string text)
        {
            // Null text is measured as empty, giving 60. Otherwise the result is the single-line
            // width in the default system font plus 60 pixels for the dialog's borders and
            // padding.
            return TextRenderer.MeasureText(text ?? "", SystemFonts.DefaultFont).Width + 60;
        }
    }
}
