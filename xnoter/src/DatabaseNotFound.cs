namespace xnoter
{
    /// <summary>
    /// Tells that there is no database to back up.
    /// </summary>
    public class DatabaseNotFound : NoteMessage
    {
        public DatabaseNotFound()
        {
            this.Name = "DatabaseNotFound";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = "Xnoter";
            txtMessage.Text = Lang.MsgBoxNotFindDatabase;
        }
    }
}
