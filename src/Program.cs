/*
 * Starts the master-table program: Main runs a main window whose buttons each open one maintenance
 * screen. Every click builds a new screen, hands it the Windows user name and the database name
 * read once from the app settings, sets all five of its access rights to 1 and shows it
 * modelessly. Several screens can therefore be open at once, and a second click on the same button
 * opens another copy.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SolvoRio.StdLib.AccessRight;

namespace SolvoRio.StdLib.MasterTables
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for its dialogs,
        /// clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This must run before any control is created, or those first controls keep the
            // classic look.
            Application.EnableVisualStyles();
            // Blocks until the main window closes; that ends the message loop, and with it the
            // screens opened from here.
            Application.Run(new frmMain());
        }
    }

    /// <summary>
    /// The main window: one button per maintenance screen. Each screen gets the user, the
    /// database name and the access rights, as the larger program hands them on.
    /// </summary>
    public class frmMain : Form
    {
        private readonly string user = Environment.UserName;
        /// <summary>
        /// Read once, when the window is built; a missing key gives null, and every screen then
        /// receives that null.
        /// </summary>
        private readonly string dataBaseName = ConfigurationManager.AppSettings["DataBaseName"];

        public frmMain()
        {
            Text = "Master Tables";
            ClientSize = new Size(260, 220);
            StartPosition = FormStartPosition.CenterScreen;
            AddButton("btnPortOp", "Port Operator", delegate
            {
                frmPortOp form = new frmPortOp();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                GrantAll(form.accessRight);
                form.Show();
            });
            AddButton("btnCER", "Customs Exchange Rate", delegate
            {
                frmCER form = new frmCER();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                GrantAll(form.accessRight);
                form.Show();
            });
            AddButton("btnSCN", "Ship Call Number", delegate
            {
                frmSCN form = new frmSCN();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                GrantAll(form.accessRight);
                form.Show();
            });
            AddButton("btnProdCode", "Product Code", delegate
            {
                frmProdCode form = new frmProdCode();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                GrantAll(form.accessRight);
                form.Show();
            });
            AddButton("btnTrdPrt", "Trading Partner", delegate
            {
                frmTrdPrtNewList form = new frmTrdPrtNewList();
                form.user = user;
                GrantAll(form.accessRight);
                form.Show();
            });
        }

        /// <summary>
        /// The screens take the rights their caller sets; this start grants every right.
        /// </summary>
        private static void GrantAll(AccessRights rights)
        {
            rights.Access = 1;
            rights.Edit = 1;
            rights.Delete = 1;
            rights.New = 1;
            rights.Print = 1;
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            // Controls.Count is read before the add, so the buttons sit at y = 15, 55, 95, 135 and
            // 175; the fifth ends at 207, inside the 220-pixel client height.
            button.SetBounds(30, 15 + Controls.Count * 40, 200, 32);
            button.Click += click;
            Controls.Add(button);
        }
    }
}
