namespace xnoter
{
    /// <summary>
    /// "The trash is empty" notice, shown by Main instead of Trash when the trash table has no
    /// rows.
    /// </summary>
    public class TrashEmpty : NoteMessage
    {
        public TrashEmpty()
        {
            this.Name = "TrashEmpty";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.trashWindow;
            txtMessage.Text = Lang.TrashEmptyMessage;
        }
    }
}
