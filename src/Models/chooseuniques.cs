/*
 * Holds a person's name and a selection flag; one is built per distinct person.
 */
using Microsoft.Maui;
using System;

namespace  CheatingPhoneApp.Models
{
    public class chooseuniques
    {
       
        public chooseuniques()
        {
           
        }

        public string person { get; set; }
        public Boolean choose { get; set; }

        
    }
}
