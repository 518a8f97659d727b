using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace SolvoRio.StdLib.MasterTables
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }

    /// <summary>
    /// The main window: one button per maintenance screen. Each screen gets the user and the
    /// database name, as the larger program hands them on.
    /// </summary>
    public class frmMain : Form
    {
        private readonly string user = Environment.UserName;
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
                form.Show();
            });
            AddButton("btnCER", "Customs Exchange Rate", delegate
            {
                frmCER form = new frmCER();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                form.Show();
            });
            AddButton("btnSCN", "Ship Call Number", delegate
            {
                frmSCN form = new frmSCN();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                form.Show();
            });
            AddButton("btnProdCode", "Product Code", delegate
            {
                frmProdCode form = new frmProdCode();
                form.user = user;
                form.SetDataBaseName = dataBaseName;
                form.Show();
            });
            AddButton("btnTrdPrt", "Trading Partner", delegate
            {
                // Unlike the other screens, the list grants itself no rights in Load.
                frmTrdPrtNewList form = new frmTrdPrtNewList();
                form.user = user;
                form.accessRight.Access = 1;
                form.accessRight.Edit = 1;
                form.accessRight.Delete = 1;
                form.accessRight.New = 1;
                form.accessRight.Print = 1;
                form.Show();
            });
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(30, 15 + Controls.Count * 40, 200, 32);
            button.Click += click;
            Controls.Add(button);
        }
    }
}
