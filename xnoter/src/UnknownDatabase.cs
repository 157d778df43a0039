namespace xnoter
{
    /// <summary>
    /// Tells that the chosen file is not a database of this program (Settings, import).
    /// </summary>
    public class UnknownDatabase : NoteMessage
    {
        public UnknownDatabase()
        {
            this.Name = "UnknownDatabase";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = "Xnoter";
            txtMessage.Text = Lang.MsgBoxUnknownDatabase;
        }
    }
}
