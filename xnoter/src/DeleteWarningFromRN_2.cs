namespace xnoter
{
    /// <summary>
    /// DeleteWarning for an open ReadNote_2 (a note opened from the saved-notes menu): sets its
    /// DeleteThisNote / ToTrash / DoNothing.
    /// </summary>
    public class DeleteWarningFromRN_2 : DeleteWarningBase
    {
        public DeleteWarningFromRN_2(ReadNote_2 r)
            : base("DeleteWarningFromRN_2", (deleteThisNote, toTrash, doNothing) =>
            {
                r.DeleteThisNote = deleteThisNote;
                r.ToTrash = toTrash;
                r.DoNothing = doNothing;
            })
        {
        }
    }
}
