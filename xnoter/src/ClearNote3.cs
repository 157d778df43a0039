namespace xnoter
{
    /// <summary>
    /// Confirms clearing the text of a note open in ReadNote_2; sets its clearNote.
    /// </summary>
    public class ClearNote3 : ClearNoteBase
    {
        public ClearNote3(ReadNote_2 r)
            : base("ClearNote3", clear => r.clearNote = clear)
        {
        }
    }
}
