using System;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.ServerStandIn;
using Brarovo.UI;

namespace Brarovo.DiscountSystem
{
    public static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Without arguments, the server's default data file is used.
            Start(args.Length > 0 ? args[0] : BackOfficeServer.DefaultDataFile);
            // Run shows the form that Start stored and blocks until the form closes.
            Application.Run(MainFormInstance.MainForm);
        }

        /// <summary>
        /// Starts the server stand-in from the data file, joins the client to it and makes the main window with the
        /// discount screen loaded.
        /// </summary>
        public static BackOfficeServer Start(string dataFile)
        {
            // The proxies, client data and edition flags are all set before the control is created
            // and LoadData runs.
            var server = BackOfficeServer.Load(dataFile);
            ServiceClientFactory.DiscountService = new DiscountService(server);
            ServiceClientFactory.PaymentConstraintsManager = new PaymentConstraintsManager(server);
            server.FillClient();
            VisualConfiguration.INSTANCE = new VisualConfiguration { IsRMS = server.Edition == Edition.RMS, IsChain = server.Edition == Edition.Chain };

            var control = new DiscountSystemControl { Dock = DockStyle.Fill };
            MainFormInstance.MainForm = new Form { Text = "Скидки", Width = 1000, Height = 700 };
            MainFormInstance.MainForm.Controls.Add(control);
            control.LoadData();
            // Main ignores the returned server; other callers of Start can keep it.
            return server;
        }
    }
}
