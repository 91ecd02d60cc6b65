using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using System.IO.Compression;
using RestSharp;
using CheatingPhoneApp.Models;
using System.Text.Json;

namespace CheatingPhoneApp
{
    public class ExtractFacebookPostsHelper
    {
        /// <summary>
        /// Reads a zip export and returns one record per distinct message text from every entry
        /// whose path contains "message_1.html".
        /// </summary>
        public List<submitmessage> extract(MemoryStream myfile)
        {
            List<submitmessage> result = new List<submitmessage>();
            // The archive is opened read-only; disposing it also disposes myfile.
            using (ZipArchive archive = new ZipArchive(myfile, ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.FullName.Contains("message_1.html"))
                    {
                        using (Stream stream = entry.Open())
                        {
                            HtmlDocument doc = new HtmlDocument();
                            doc.Load(stream);
                            submitmessage newmessage = new submitmessage();
                            // Fields build up across divs in document order, and a record is
                            // emitted once it has a message. A person or timestamp seen after that
                            // goes into the next record.
                            foreach (HtmlNode div in doc.DocumentNode.Descendants("div"))
                            {

                                if (div.HasClass("_a6-i"))
                                {
                                    newmessage.person = div.InnerHtml;
                                }
                                if (div.HasClass("_a6-p"))
                                {
                                    // Only literal inner div tags are removed; other markup stays
                                    // in the text.
                                    newmessage.message = (div.InnerHtml ?? "").Replace("<div>","").Replace("</div>", "");
                                }
                                if (div.HasClass("_a72d"))
                                {
                                    newmessage.timestamp = div.InnerHtml;
                                }

                                if ((newmessage.message ?? "") != "")
                                {
                                    // Chat-start notices are not emitted, and their fields stay
                                    // and are overwritten by the next message.
                                    if (!(newmessage.message ?? "").Contains("started this chat"))
                                    {
                                        result.Add(newmessage);
                                        newmessage = new submitmessage();
                                    }
                                }

                            }
                        }
                    }
                }
            }


            // Records with the same message text collapse into the first one, even if sender or
            // time differ.
            return result.DistinctBy(f => f.message).ToList();
        }
    }
}
