/*
 * Builds clickable links in a LinkLabel from app settings. Each setting whose key begins with
 * place + "_link_" contributes its suffix after the last underscore as a word to match and its
 * value as link data. The label text comes from the alltextplace setting. Link_LinkClicked, used
 * as a LinkClicked handler, starts a process from the clicked link's data.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;

using System.Windows.Forms;


namespace GUIInstallerForDemos
{
    public class ConfiguredLinks
    {
        public static void createlinks(LinkLabel linkLabel, string place, string alltextplace)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            foreach (var appSettingsKey in ConfigurationManager.AppSettings.AllKeys)
            {
                if (appSettingsKey.StartsWith(place + "_link_"))
                {
                    // For "main_link_Help" the key is "Help"; a repeated suffix makes
                    // Dictionary.Add throw.
                    dict.Add(appSettingsKey.Substring(appSettingsKey.LastIndexOf('_') + 1), ConfigurationManager.AppSettings[appSettingsKey]);
                }
            }

            linkLabel.Text = ConfigurationManager.AppSettings[alltextplace];
            
            if (dict.Count == 0)
            {
                // An empty LinkArea keeps the whole text from acting as one default link.
                linkLabel.LinkArea = new LinkArea(0, 0);
                return;
            }


            foreach (var key in dict.Keys)
            {
                var wordStart = 0;
                foreach (var word in linkLabel.Text.Split(' '))
                {
                    // A link covers the key's length from the first word of the label that starts
                    // with the key.
                    if (word.StartsWith(key))
                    {
                        linkLabel.Links.Add(wordStart, key.Length, dict[key]);
                        break;
                    }
                    // Adds one for the separating space: in "Visit Help page", "Help" starts at 6.
                    wordStart += word.Length + 1;
                }
            }
        }

        public static void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());
        }
    }
}
