/*
 * Callback delegate through which a view-model passes a notification.
 */
namespace ApplicationShared.Interfaces
{
    public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);
}
