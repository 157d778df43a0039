namespace xnoter
{
    /// <summary>
    /// TrashEmpty for the tray menu while Main is hidden: centered on the screen and shown in the
    /// taskbar, because there is no visible parent.
    /// </summary>
    public class TrashEmpty_2 : TrashEmpty
    {
        public TrashEmpty_2()
        {
            this.Name = "TrashEmpty_2";
            PlaceForHiddenMain();
        }
    }
}
