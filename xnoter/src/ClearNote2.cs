namespace xnoter
{
    /// <summary>
    /// Confirms clearing the text of a note open in ReadNote; sets its clearNote.
    /// </summary>
    public class ClearNote2 : ClearNoteBase
    {
        public ClearNote2(ReadNote r)
            : base("ClearNote2", clear => r.clearNote = clear)
        {
        }
    }
}
