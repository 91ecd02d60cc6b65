/*
 * Posts a person's messages, joined into one string, as JSON to the server's create endpoint along
 * with the stored username, reporting the outcome as a status string rather than throwing.
 */
using Microsoft.Maui;
using RestSharp;
using System.Collections.Generic;
using System;

namespace CheatingPhoneApp.Models
{   
    public class sendmessagestoapiHelper
    {
        public string Send(string person, List<submitmessage> mymes)
        {
            try
            {
                var username = globals.username;
                if (username == null) { username = ""; }
                if (username == "") { return "No Username"; }
                var sitename = globals.sitename + "/API4/Create";
                var messages = "";
                foreach (submitmessage message in mymes)
                {
                    // Each message gets a ;;;; prefix, so "a" and "b" become ";;;;a;;;;b", with a
                    // leading separator.
                    messages = messages + ";;;;"+ message.message;
                }
				var client = new RestClient(sitename);
				var request = new RestRequest();
				request.AddBody(new { username = username, person = person, message = messages }, ContentType.Json);
				client.ExecutePost(request);
                // Returned once ExecutePost completes; its response is not examined.
                return "Data Uploaded";
			}
            catch (Exception)
            {
                return "Error";
            }       
        }
    }
}
