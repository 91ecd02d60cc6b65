/*
 * Plain data object holding four settable text properties; it has no behavior.
 */
using Microsoft.Maui;

namespace CheatingPhoneApp.Models;

public class Monkey
{
    public string Name { get; set; }
    public string Location { get; set; }
    public string Details { get; set; }
    public string ImageUrl { get; set; }
}
