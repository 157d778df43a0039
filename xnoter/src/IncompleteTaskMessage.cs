namespace xnoter
{
    /// <summary>
    /// Says that a reminder is still pending, so no new one can be set until it is completed.
    /// </summary>
    public class IncompleteTaskMessage : NoteMessage
    {
        public IncompleteTaskMessage()
        {
            this.Name = "IncompleteTaskMessage";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.stickyReminder;
            txtMessage.Text = Lang.IncompleteTaskMessage;
        }
    }
}
