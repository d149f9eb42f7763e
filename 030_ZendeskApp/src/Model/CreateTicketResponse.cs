/*
 * Models a created ticket together with its audit as plain nested property classes. Their
 * lowercase underscore names would have to match the payload keys under name-based serialization.
 * Ticket.via and Audit.via use separate but identically shaped chains (Via to Source, Via3 to
 * Source3), so changing one does not change the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeskApp.Model
{
    public class CreateTicketResponse
    {
        public Ticket ticket { get; set; }
        public Audit audit { get; set; }
    }

    public class Ticket
    {
        public long id { get; set; }
        public Via via { get; set; }
        public DateTime created_at { get; set; }
        public string subject { get; set; }
        public string description { get; set; }
        public long submitter_id { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public SatisfactionRating satisfaction_rating { get; set; }
        public List<Field> fields { get; set; }
    }

    public class Source
    {
        public From from { get; set; }
        public To to { get; set; }
        public object rel { get; set; }
    }

    /// <summary>
    /// A class named System inside ZendeskApp.Model means a qualified name such as System.DateTime
    /// written in this namespace resolves to this class, not to the System namespace. This file
    /// relies on the using directive for DateTime.
    /// </summary>
    public class System
    {
    }

    public class Event
    {
    }

    public class From
    {
    }

    public class To
    {
    }

    public class Via
    {
        public string channel { get; set; }
        public Source source { get; set; }
    }

    /// <summary>
    /// id and value are typed as object so they can hold whatever value type arrives. Callers must
    /// cast or inspect them before use.
    /// </summary>
    public class CustomField
    {
        public object id { get; set; }
        public object value { get; set; }
    }

    public class SatisfactionRating
    {
        public string score { get; set; }
    }

    public class Field
    {
        public object id { get; set; }
        public object value { get; set; }
    }

    public class Custom
    {
    }

    public class Metadata
    {
        public System system { get; set; }
        public Custom custom { get; set; }
    }

    /// <summary>
    /// Unlike the empty From and From3, this shape carries identifying data: an id, a revision, a
    /// title and a deleted flag.
    /// </summary>
    public class From2
    {
        public bool deleted { get; set; }
        public string title { get; set; }
        public long id { get; set; }
        public int revision_id { get; set; }
    }

    public class Source2
    {
        public From2 from { get; set; }
        public string rel { get; set; }
    }

    public class Via2
    {
        public string channel { get; set; }
        public Source2 source { get; set; }
    }

    public class From3
    {
    }

    public class To2
    {
    }

    public class Source3
    {
        public From3 from { get; set; }
        public To2 to { get; set; }
        public object rel { get; set; }
    }

    public class Via3
    {
        public string channel { get; set; }
        public Source3 source { get; set; }
    }

    public class Audit
    {
        public long id { get; set; }
        public int ticket_id { get; set; }
        public DateTime created_at { get; set; }
        public long author_id { get; set; }
        public Metadata metadata { get; set; }
        public List<Event> events { get; set; }
        public Via3 via { get; set; }
    }
}
