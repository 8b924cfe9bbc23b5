/*
 * Stops the outbox worker, runs its countdown, and filters the queued entries shown in the grid.
 * DoStopWorker sets IsStopped, which ProcessMessage checks before it rearms the timer, and
 * switches off the timer, the parent form's indicator and the on/off control. CountdownNextProcess
 * takes one from CounterNextProcess on each call and shows the rest as minutes and seconds. At
 * zero it stops the timer and runs ProcessMessage, which restarts the timer itself unless the
 * worker is stopped. FilterOutbox copies the queue into a list, keeps the entries whose ToId or
 * ToName contains the search text, and pages the result into the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class TokopediaComOutbox : UserControl
    {
        public static string a1e8a00a3a59a05df2ea164eb0182e8a() => "a38f838b1d822aa36329d9d0ef8afcd2";
        public static string a503846ec90d51a06991b8ac9a8d1a22() => "be6779579a56e6ebdbaf3b44ca944528";
        public static string a0d0c4eb4a500c9d904da0db376e58c1() => "a854b30a85e383f96f60b93c3ca24dcf";
        public static string abc3c1da2024c1a0a81c76a1627304b7() => "aa55c74f129ace6b3a53dba95bec1fbd";
        public static string a28568b84a63ceb76aaaa2caeaafdbfa() => "af59236a872d3d23fe86871831a2adc8";
        public static string aaa087ad835bfafd32aa5c4b7b97cea8() => "a6af65879515cd987c2ae507a898e501";
        public static string ffeb7e7c195546d6d66d6e8a07f42b11() => "af81a7bba2944cf65daba4feeac297a5";
        public static string a3895f91b58717b678dd94bd941d7a72() => "a7bdee32cb21f0abbf9f878cb06cfe16";
        public static string a1b70e911fcd3c32a87d997b4d28aced() => "a27fcdbacc9a5e1ada57caacdef0aabb";
        public static string aa70af6aa760c9740de920bfbadbc3b9() => "a9ddcf51419881bdee445181e32ede58";
        public static string b005ad12944422688084f19bf5e19729() => "af3abd55f538f9f3435242aaa452ffbc";
        public static string ae7b7c53c828f59efc0f1e07a1af72d5() => "a2e63ee01401aaeca78be023dfbb8c59";
        public static string a885444af42e4b30c518c5be1ac8850b() => "a34d41112f2943c357f660165b6eb6de";
        public static string vf8e19v9482v3346669e30c7vd02edb9() => "ae968c9a3cc7bfa631efdf41fad99431";
        public static string dd916d56d3d8cde90eecaeb5bcb1ec31() => "v0464ddcef9dvvvb98avee836af0v622";
        public static string v83aa3v4cdcvva9d5068cv3906745a53() => "v17b145bc7c8c176b279e225v64f2098";
        public static string vve615bb815e2445b8e2e226861802vb() => "d804d2fa36827f69905f708b8200adf4";
        public static string v59c016vf176e9aedd02dvb8795b298f() => "b46a5954dbdb2d2573606027f5584e9a";
        public static string va196795evd0d3e2a271144vdecb2913() => "v8daee8d9848434vce28ab7e42f32e90";
        public static string b6a369eb9e88dba415dc15198f11af56() => "a80c915d914554212e507a6f7da648f8";
        public static string v1d66757b6vcafvbf8de4dc65832710d() => "e114056716f559d8352e496181138135";
        public static string f42a3d28cde5ae5432b6b0625572715a() => "eea6f4fc15168d86883a397d902ace02";
        public static string d5e59e41429333b4e0b2de3d0284ce31() => "vcv78356d47efba8b158vv6045ve15cc";
        public static string fce59c92529724b0ecc9bea072594ffa() => "bc4b936083fb3eb3867fd8728c1140e9";
        public static string f12286082db1c786eadb195bbc76bff5() => "vc6734736ad3ef60d537dv27a6v21d48";
        public static string v5ed9bdf2124vfc889ve2ecfe8987vd6() => "v7fb3v1073ebbvf98vfe9f276cd70878";
        public static string va0d9afvaf9d438v083d4ce1b4afvf58() => "c19b5d1b4024131385bb205d3708ad8f";
        public static string v13vaa05ae54fb80e1a1c4vvvfb35b3f() => "v8804e43fe9ccb02bb7fc403v6384d7f";
        public static string v30e4ed9f6bf196d2fa3b86ddav5fb3b() => "bd9deb8e0de45d676c182b0184d10007";
        public static string v90f87a66d022d7v91ae4bed0789vaa5() => "v29e8ce26afv65d6cbd69e2f36244649";
        public static string be9457234355ae2729cf342be5f7c58c() => "b29df7a82576cd4a439c4589e7a65706";
        public static string v1c8312ddae57e59368b5250e2fbeavd() => "v2f7c481f9e4b6d6022bfv2bv6e8a8cf";
        public static string fdcbf61595da7b2220c628e7d710a531() => "a7d1a3ef149dd7e2d15b6adea90ce11e";
        public static string ve66d88fev2ea8bafv38cd37b96af63e() => "bce1bc9524dec6af35129cdf3e78d626";
        public static string fde7e342fdb3db5ee025514305bdad72() => "va897b64bea7686439f28f2c7fvb190a";
        public static string v3fv702ea87ecc1v42c188aea4f57a4v() => "vv74539c230cda9e4d782962bdf3e43c";
        public static string vv9ce8fba3b64e39c91ecb51b73dc128() => "v2fed440b358va04c563ab4c85a03bcv";
        public static string b3cd9cf51d3d8148d118004a92e3260f() => "bfa3db355aa3d33bebb8c5412ec3a307";
        public static string v2vcd5deee12ebvbf6aa5a01436cdv72() => "a40b2a03eb8af176d63f3506ba7f2c6d";
        public static string vdbb573c71v6e2ff3fv510eb3d6cf2ab() => "v60fd3af1c133vd3641vedf359b09cev";
        public static string veve83f3e5va787cdef227615ccbd19c() => "vebe3bv37b70vea81766bf8edddvd94c";
        public static string e2bd79a68a7f4cbcd2840d0fc8f8070d() => "vf0c3973686v703ef29601dd1818v1fv";
        public static string e2c92b49862a5e0d8722c5df60f9c729() => "v43e363073807ec96e43009veffad0da";
        public static string e7932d4b6489bd01d99e613ab7f2c175() => "vd929a97955748ac1fb6vve4d72b9da9";
        public static string a00921f89d5574eefb1101385c7da1fe() => "fdb0ddde60af4e6c39e5520ac4bac3b9";
        public static string vf2233bdv02v2358b42vvvc59dd92b3v() => "ve38bfe32acc7cvv85v8a5v7bdbb186f";
        public static string v7va3v39b7b957bbcc2ad4e16f6fev32() => "vv67b22106f0cvb27cda1a3e1abv3d6c";
        public static string vv919e1dfaae09v666ebc385aa460f55() => "f9f724e14060fb4acaa320fe71f449ee";
        public static string f5cd41026e9d4cbe45117ddf46038b34() => "vfv26b1e355cd324ec54f29ab69ef53b";
        public static string c5b16fa0293c7f22781b712c6bc40253() => "va78f120fa2b55d9ff7f4d9e10v98a71";

        private void DoStopWorker()
        {
            // Set before anything else so that a ProcessMessage turn already under way does not
            // start TimerNextProcess again when it ends.
            IsStopped = true;
            TimerNextProcess.Enabled = false;
            FrmInduk.SetIndikator(false);
            CmdOnOff.Active = false;
        }

        private async void CountdownNextProcess()
        {
            CounterNextProcess -= 1;

            if (CounterNextProcess <= 0)
            {
                // Stopping before the await keeps further ticks out while ProcessMessage runs;
                // ProcessMessage starts the timer again at its end unless IsStopped is set.
                TimerNextProcess.Stop();
                LedNextProcess.Text = string.Empty;

                // Drawn from Cfg.NextProcessMin up to, but not including, Cfg.NextProcessMax. The
                // SetTimerNextProcess call at the end of ProcessMessage replaces it when the queue
                // holds at most one entry and may lower it when it holds more.
                CounterNextProcess = new RandomGenerator().Next(Cfg.NextProcessMin, Cfg.NextProcessMax);

                // process
                await ProcessMessage();
            }
            else
            {
                // 125 gives 2 and 5, shown as 2:5 because neither part is zero-padded.
                var totalMinutes = CounterNextProcess / 60;
                var totalSeconds = CounterNextProcess % 60;

                LedNextProcess.Text = $"{totalMinutes}:{totalSeconds}";
            }
        }

        private void FilterOutbox(object sender, EventArgs e)
        {
            var cari = TxtCari.Text;

            // Filtering works on a copied list, so the queue itself is not changed.
            List<Outbox> lo = LstOutbox.ToList();

            if (lo.Count != 0)
            {
                if (string.IsNullOrEmpty(cari) == false)
                {
                    var lf = new List<Outbox>();

                    foreach (var o in lo)
                    {
                        // ToId is matched case-sensitively. ToName is upper-cased on both sides,
                        // and an entry with a null or empty ToName is kept only on a ToId match.
                        if (o.ToId.Contains(cari))
                        {
                            lf.Add(o);
                        }
                        else if (string.IsNullOrEmpty(o.ToName) == false)
                            if (o.ToName.ToUpper().Contains(cari.ToUpper()))
                                lf.Add(o);
                    }

                    lo = lf;
                }
            }

            // An empty result clears both data sources instead of paging an empty list.
            if (lo.Count == 0)
            {
                Paging1.DataSource = null;
                Grid1.DataSource = null;
            }
            else
            {
                Paging1.DataSource = lo;
                // Each filter starts at page 1, and the grid shows only that page's rows from
                // PageDataSource.
                Paging1.ActivePage = 1;

                Grid1.DataSource = Paging1.PageDataSource;
            }

            // Shows the number of matching entries, not the queue size, with group separators, for
            // example 1,234 in an English culture.
            JmlOutbox.Text = string.Format("{0:n0}", lo.Count);
        }
    }
}
