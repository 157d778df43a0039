namespace xnoter
{
    /// <summary>
    /// DeleteWarning for an open ReadNote: sets its DeleteThisNote / ToTrash / DoNothing.
    /// </summary>
    public class DeleteWarningFromRN_1 : DeleteWarningBase
    {
        public DeleteWarningFromRN_1(ReadNote r)
            : base("DeleteWarningFromRN_1", (deleteThisNote, toTrash, doNothing) =>
            {
                r.DeleteThisNote = deleteThisNote;
                r.ToTrash = toTrash;
                r.DoNothing = doNothing;
            })
        {
        }
    }
}
