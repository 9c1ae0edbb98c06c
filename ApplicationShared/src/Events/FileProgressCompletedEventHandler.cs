/*
 * Callback delegate for a finished file job, carrying a typed result.
 */
namespace ApplicationShared.Events
{
    public delegate void FileProgressCompletedEventHandler<T>(object sender, T result);
}
