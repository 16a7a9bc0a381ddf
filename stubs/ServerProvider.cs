// Stand-in for the client's connection to the security system's server (Access.Proxy), which is not part
// of this program: its comment store reads each comment's HTML from the file <id>.html in a folder.
using System;
using System.IO;

namespace PELDEBEX.Client.Access.Proxy
{
    public static class ServerProvider
    {
        public static readonly Server Server = new Server();
    }

    public class Server
    {
        private readonly CommentDB commentDB = new CommentDB();

        public CommentDB CommentDB { get { return commentDB; } }
    }

    public class CommentDB
    {
        public CommentDB()
        {
            Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "comments");
        }

        /// <summary>Where the comments are: "comments" beside the program unless set.</summary>
        public string Folder { get; set; }

        public Comment GetComment(Guid id)
        {
            return new Comment { HtmlText = File.ReadAllText(Path.Combine(Folder, id + ".html")) };
        }
    }

    public class Comment
    {
        public string HtmlText { get; set; }
    }
}
