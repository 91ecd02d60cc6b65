/*
 * One imported message: the person it belongs to, its text, a timestamp kept as text, and an
 * include flag.
 */
using Microsoft.Maui;
using System;

namespace  CheatingPhoneApp.Models
{
    public class submitmessage
    {
       
        public submitmessage()
        {
           
        }

        public string person { get; set; }
        public string message { get; set; }
        public string timestamp { get; set; }

        public Boolean include { get; set; } 
    }
}
