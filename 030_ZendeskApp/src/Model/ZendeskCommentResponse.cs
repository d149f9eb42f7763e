using System;
using System.Collections.Generic;

namespace ZendeskApp.Model
{
    /// <summary>
    /// The JSON of GET /api/v2/tickets/{id}/comments.json; property names mirror the JSON keys.
    /// </summary>
    public class ZendeskCommentResponse
    {
        public List<Comment> comments { get; set; }
    }

    public class Comment
    {
        public long author_id { get; set; }
        public string body { get; set; }
        public string html_body { get; set; }
        public DateTime created_at { get; set; }
        public List<ZendeskAttachment> attachments { get; set; }
    }

    public class ZendeskAttachment
    {
        public string file_name { get; set; }
        public string content_url { get; set; }
        public string content_type { get; set; }
        /// <summary>
        /// Bytes; a double so that size / 1024 keeps the fraction the "0.00" KB text shows.
        /// </summary>
        public double size { get; set; }
    }
}
