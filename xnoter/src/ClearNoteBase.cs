namespace xnoter
{
    /// <summary>
    /// Shared part of ClearNote, ClearNote2 and ClearNote3, which differ only in the type of their
    /// caller. Yes sets the caller's clearNote to true; No or closing the window leaves it false.
    /// </summary>
    public class ClearNoteBase : ConfirmMessage
    {
        protected ClearNoteBase(string name, System.Action<bool> clear)
            : base(name, clear)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.ClearWindowTitle;
            txtMessage.Text = Lang.txtMessage;
        }
    }
}
