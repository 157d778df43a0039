namespace xnoter
{
    /// <summary>
    /// Asks before a new database is created; Yes sets createDatabase on the Settings form.
    /// </summary>
    public class CreateNewDatabase : ConfirmMessage
    {
        public CreateNewDatabase(Settings s)
            : base("CreateNewDatabase", create => s.createDatabase = create)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.btnCreateDatabase;
            txtMessage.Text = Lang.CreateNewDatabaseMessage;
        }
    }
}
