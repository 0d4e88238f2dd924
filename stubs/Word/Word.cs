// A STAND-IN for Word's interop assembly (Microsoft.Office.Interop.Word), not Word itself. Word is
// a host program that no machine here runs and no registry serves, so this plain stand-in holds
// only the members Mask Data calls. A document is the plain text of its file. Find with
// wdReplaceAll does the replace for real on that text, the Word pattern running as a .NET Regex
// when MatchWildcards is set. Quit writes each changed document back to its file, standing in for
// the user answering Word's save prompt.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace
    {
        wdReplaceAll = 2
    }

    public interface Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        Selection Selection { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents = new Documents();
        private readonly Selection selection;

        public ApplicationClass()
        {
            selection = new Selection(documents);
        }

        public bool Visible { get; set; }
        public Documents Documents { get { return documents; } }
        public Selection Selection { get { return selection; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document document in documents.open)
                if (document.changed)
                    File.WriteAllText(document.path, document.text);
            documents.open.Clear();
        }
    }

    public class Documents
    {
        internal readonly List<Document> open = new List<Document>();

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
                             ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
                             ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
                             ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Document document = new Document((string)FileName);
            open.Add(document);
            return document;
        }
    }

    public class Document
    {
        internal readonly string path;
        internal string text;
        internal bool changed;

        internal Document(string path)
        {
            this.path = path;
            text = File.ReadAllText(path);
        }
    }

    /// <summary>
    /// The selection is an insertion point in the newest open document, so Find runs over all of
    /// it. Find and its Replacement keep their settings between calls, as Word's do.
    /// </summary>
    public class Selection
    {
        private readonly Find find;

        internal Selection(Documents documents)
        {
            find = new Find(documents);
        }

        public Find Find { get { return find; } }
    }

    public class Find
    {
        private readonly Documents documents;
        private readonly Replacement replacement = new Replacement();

        internal Find(Documents documents)
        {
            this.documents = documents;
        }

        public string Text { get; set; }
        public bool MatchWildcards { get; set; }
        public Replacement Replacement { get { return replacement; } }

        // Plain text carries no formatting to clear.
        public void ClearFormatting()
        {
        }

        /// <summary>
        /// Returns whether the text was found; with Replace set to wdReplaceAll every match is
        /// replaced with Replacement.Text. In a wildcard pattern, &lt; and &gt; are the start and
        /// end of a word; [0-9], {n} and [ ] mean the same in both syntaxes.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
                            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap,
                            ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida,
                            ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            Document document = documents.open[documents.open.Count - 1];
            Regex regex = new Regex(this.MatchWildcards ? Text.Replace("<", @"\b").Replace(">", @"\b") : Regex.Escape(Text));
            bool found = regex.IsMatch(document.text);
            if (found && Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll)
            {
                document.text = regex.Replace(document.text, match => replacement.Text);
                document.changed = true;
            }
            return found;
        }
    }

    public class Replacement
    {
        public string Text { get; set; }

        // Plain text carries no formatting to clear.
        public void ClearFormatting()
        {
        }
    }
}
