namespace xnoter
{
    /// <summary>
    /// Tells that bold titles need the font style "Bold"; Settings clears the option after it.
    /// </summary>
    public class BoldMessage : NoteMessage
    {
        public BoldMessage()
        {
            this.Name = "BoldMessage";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.labelWarning;
            txtMessage.Text = Lang.noBoldSet;
        }
    }
}
