/*
 * The Inbox tab's panel: the form creates it with the shared settings and stops it on closing.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class AxInbox : UserControl
    {
        public AxInbox(Form owner)
        {
        }

        public AppSettings Cfg { get; set; }

        public void Stop()
        {
            Enabled = false;
        }
    }
}
