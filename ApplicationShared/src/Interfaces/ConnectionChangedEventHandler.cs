/*
 * Callback delegate raised when a model's connection state changes.
 */
using System;

namespace ApplicationShared.Interfaces
{
    public delegate void ConnectionChangedEventHandler(object sender, EventArgs e);
}
