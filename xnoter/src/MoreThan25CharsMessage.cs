namespace xnoter
{
    /// <summary>
    /// Tells the user that a pasted note title is longer than the 25 characters a title may have.
    /// NewNote clears the title after it closes.
    /// </summary>
    public class MoreThan25CharsMessage : NoteMessage
    {
        public MoreThan25CharsMessage()
        {
            this.Name = "MoreThan25CharsMessage";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            txtMessage.Text = Lang.moreThan25Chars;
        }
    }
}
