namespace xnoter
{
    /// <summary>
    /// Confirms clearing the text of a new note; sets newNote.clearNote.
    /// </summary>
    public class ClearNote : ClearNoteBase
    {
        public ClearNote(NewNote n)
            : base("ClearNote", clear => n.clearNote = clear)
        {
        }
    }
}
