namespace xnoter
{
    /// <summary>
    /// Asks whether the note selected in Main is deleted permanently or moved to the trash. Sets
    /// main.DeleteThisNote / main.ToTrash / main.DoNothing; Main does the deleting.
    /// </summary>
    public class DeleteWarning : DeleteWarningBase
    {
        public DeleteWarning(Main m)
            : base("DeleteWarning", (deleteThisNote, toTrash, doNothing) =>
            {
                m.DeleteThisNote = deleteThisNote;
                m.ToTrash = toTrash;
                m.DoNothing = doNothing;
            })
        {
        }
    }
}
