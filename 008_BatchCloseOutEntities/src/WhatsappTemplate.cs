/*
 * Holds a named message template as text, with an int MessageType and an application name, and has
 * no logic.
 */
namespace BatchCloseOut.Entities
{
using System;

public class WhatsappTemplate
{
    public int TempId { get; set; }


    public string TemplateName { get; set; }


    public string Template { get; set; }


    public DateTime? Created { get; set; }


    public int MessageType { get; set; }


    public string ApplicationName { get; set; }
}
}
