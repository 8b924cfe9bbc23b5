/*
 * The program's shared state. Its public fields are the settings file's entries (RabbitMQ,
 * queues, the current user, the account to open, the plugin-settings entries and the site
 * address): Load fills them by name and Save writes them back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    public static class App
    {
        public static AppConfig Cfg;
        public static int Rabbit_Port;
        public static string Rabbit_UserName;
        public static string Rabbit_Password;
        public static int RabbitExpired;
        public static string Queue_Web;
        public static string Queue_Outbox;
        public static User CurrentUser;
        public static Account Account;
        public static List<PluginSetting> Pluginsettings;
        public static string UrlUtama;

        // The host's main window, whose icon the channel windows take.
        public static Form FrmMain { get; set; }
        public static List<Form> TranslateForms { get; } = new List<Form>();
        public static List<Form> LstFormBrowser { get; } = new List<Form>();
        public static string SettingsFile { get; private set; }

        public static void Load(string settingsFile)
        {
            SettingsFile = settingsFile;
            var settings = JObject.Parse(File.ReadAllText(settingsFile));
            foreach (var field in typeof(App).GetFields())
                field.SetValue(null, settings[field.Name]?.ToObject(field.FieldType));
        }

        public static void Save()
        {
            var settings = typeof(App).GetFields().ToDictionary(field => field.Name, field => field.GetValue(null));
            File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        public static void Debug(string message)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {message}");
        }
    }

    public class AppConfig
    {
        public string Rabbit_HostName { get; set; }
        public string Rabbit_Domain { get; set; }
    }

    public class User
    {
        public long TenantId { get; set; }
        public string Secret { get; set; }
    }

    public class Account
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class PluginSetting
    {
        public string Code { get; set; }
        public string Isi { get; set; }
    }
}
