/*
 * Wraps MessageBox.Show so the screens show errors, notices and the update confirmation with a
 * fixed icon and a single OK button; each call blocks until the user closes the box.
 */
using System.Windows.Forms;

namespace ra.StandardUI
{
    /// <summary>
    /// The standard message boxes of the screens.
    /// </summary>
    public static class raMsgBox
    {
        public static void GeneralError(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void GeneralInformation(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The text and title are fixed, whatever was saved.
        /// </summary>
        public static void UpdateSuccessful()
        {
            MessageBox.Show("Record updated successfully.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
