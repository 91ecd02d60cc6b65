/*
 * Static state shared across pages: imported messages, per-person choices, server base address and
 * current username.
 */
using Microsoft.Maui;
using System.Collections.Generic;
namespace  CheatingPhoneApp.Models
{
    public class globals
    {
        
        public globals()
        {
           
        }

        public static List<submitmessage> submitmessages = new List<submitmessage>();

        public static List<chooseuniques> myuniques = new List<chooseuniques>();

		public static string sitename = "https://192.168.0.108:5000";

        /// <summary>
        /// Send returns "No Username" while this is empty.
        /// </summary>
        public static string username = "";
    }
}
