using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.Data.Collection;

namespace Lid57xHistoryExtractor.Viewmodel
{
    /// <summary>
    /// Defines a delegate used to handle a change of the history data set.
    /// </summary>
    delegate void DataSetChangedEventHandler(object sender, HistoryDataRecordCollection data);
}
