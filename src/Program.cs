/*
 * Starts the channel: loads the settings file beside the program, opens the window for the
 * account it names and sets it going.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var form = Open(Path.Combine(Application.StartupPath, "settings.json"));
            form.Shown += (s, e) => form.Start();
            Application.Run(form);
        }

        public static FrmTokopediaCom Open(string settingsFile)
        {
            App.Load(settingsFile);
            App.FrmMain = new Form();
            return new FrmTokopediaCom(App.Account, null);
        }
    }
}
