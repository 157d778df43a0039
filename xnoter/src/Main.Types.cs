namespace xnoter
{
    partial class Main
    {
        /// <summary>How a sticky note starts: blank, from the clipboard, with the pending reminder or with a note.</summary>
        public struct GetFromClipboard
        {
            public bool getClipboardText;
            public bool reminderStart;
            public string toStickyTitle;
            public string toStickyNote;
        }

        /// <summary>The note that ReadNote opens.</summary>
        public struct Data
        {
            public string filename;
        }

        /// <summary>The note that ReadNote_2 opens from the saved notes menu.</summary>
        public struct NotesListData
        {
            public string title;
        }

        /// <summary>The note whose title EditTitle changes.</summary>
        public struct EditNoteTitle
        {
            public string title;
        }

        /// <summary>The note that ShareNote sends, with the path of its attachment or "".</summary>
        public struct NoteData
        {
            public string noteTitle;
            public string noteText;
            public string attachment;
        }

        /// <summary>An imported file: its title, its text and its creation date.</summary>
        public struct ImportData
        {
            public string importTitle;
            public string importNote;
            public string importDate;
        }
    }
}
