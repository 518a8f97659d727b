/*
 * Gives the maintenance screens one look: a screen calls these static setters on its form, group
 * boxes, title and user labels and buttons. For buttons it passes an int code, and a switch maps
 * that code to a caption. Several enums spell the same codes under other names, so an int taken
 * from btnLEnum, Buttons, BtnStd, CustomImageButton or ButtonFormat picks the same caption. The
 * codes run 0 to 5 and then jump to 19, 20 and 21.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolvoRio.StdRef.RAStandardUI
{
    // Button codes of StandardUIMaster.SetLargeBtnByDefaultProperties and SetHorizonBtn.
    public enum btnLEnum { btnNew = 0, btnSave = 1, btnDel = 2, btnCancel = 3, btnExit = 4, btnPrint = 5, btnEdit = 19, btnRefresh = 20, btnPortal = 21 }
    /// <summary>
    /// btnSEnum.btnOK and HorizontalButtons.Get are both 1, the only code SetHorizonBtn turns into
    /// "Find".
    /// </summary>
    public enum btnSEnum { btnOK = 1 }
    public enum Buttons { New = 0, Save = 1, Delete = 2, Cancel = 3, Exit = 4, Print = 5 }
    public enum CustomImageButton { Edit = 19, Refresh = 20 }
    public enum HorizontalButtons { Get = 1 }
    public enum BtnStd { btnNew = 0, btnSave = 1, btnDelete = 2, btnCancel = 3, btnExit = 4, btnEdit = 19, btnRefresh = 20 }

    /// <summary>
    /// The house look of the maintenance screens: form, group boxes, title and user labels, and
    /// the large side buttons and small search button picked by their button code.
    /// </summary>
    public static class StandardUIMaster
    {
        public static void SetFormProperties(Form form, bool flag)
        {
            form.BackColor = Color.Gainsboro;
            // A fixed border with MaximizeBox off keeps the window at its designed size; only
            // minimizing stays allowed.
            form.FormBorderStyle = FormBorderStyle.Fixed3D;
            form.MaximizeBox = false;
            form.MinimizeBox = true;
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        public static void SetGroupBoxBackground(ref Control[] groupBoxes)
        {
            // The boxes get the same Gainsboro as SetFormProperties gives the form, so they blend
            // into it.
            foreach (Control groupBox in groupBoxes)
                groupBox.BackColor = Color.Gainsboro;
        }

        public static void SetLblTitle_N_LblUserProperties(ref Label label)
        {
            label.BackColor = Color.SteelBlue;
            label.ForeColor = Color.White;
            // This Font constructor keeps the family and size and replaces the whole style, so an
            // italic or underlined label becomes plain bold.
            label.Font = new Font(label.Font, FontStyle.Bold);
        }

        public static void SetLargeBtnByDefaultProperties(ref Button button, int format)
        {
            // A code missing from the switch, such as 6, leaves the caption as it was but still
            // applies the shared look.
            switch ((btnLEnum)format)
            {
                case btnLEnum.btnNew: button.Text = "New"; break;
                case btnLEnum.btnSave: button.Text = "Save"; break;
                case btnLEnum.btnDel: button.Text = "Delete"; break;
                case btnLEnum.btnCancel: button.Text = "Cancel"; break;
                case btnLEnum.btnExit: button.Text = "Exit"; break;
                case btnLEnum.btnPrint: button.Text = "Print"; break;
                case btnLEnum.btnEdit: button.Text = "Edit"; break;
                case btnLEnum.btnRefresh: button.Text = "Refresh"; break;
                case btnLEnum.btnPortal: button.Text = "Portal"; break;
            }
            SetButtonLook(button);
        }

        public static void SetHorizonBtn(ref Button button, int format)
        {
            // Any other code keeps the button's existing text.
            if (format == (int)btnSEnum.btnOK) button.Text = "Find";
            SetButtonLook(button);
        }

        private static void SetButtonLook(Button button)
        {
            button.Image = new Bitmap(16, 16); // blank placeholder for the button's image
            // The image sits at the top and the text at the bottom, so the caption shows under the
            // image area.
            button.ImageAlign = ContentAlignment.TopCenter;
            button.TextAlign = ContentAlignment.BottomCenter;
            button.BackColor = Color.WhiteSmoke;
            // This Font constructor gives the regular style, so a bold button loses its bold; the
            // family is kept and the size becomes 7 points.
            button.Font = new Font(button.Font.FontFamily, 7f);
        }
    }
}

namespace SolvoRio.StandardUI
{
    public class StandardUIMaster
    {
        /// <summary>
        /// The values match the btnLEnum codes. eFind shares 1 with eSave, the code SetHorizonBtn
        /// shows as "Find".
        /// </summary>
        public enum ButtonFormat { eNew = 0, eSave = 1, eDelete = 2, eCancel = 3, eExit = 4, ePrint = 5, eEdit = 19, eRefresh = 20, eFind = 1 }
    }
}
