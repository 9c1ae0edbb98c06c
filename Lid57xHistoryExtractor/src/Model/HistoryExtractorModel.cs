/*
 * The central model that owns the history data set and fronts the reader DLL model and the CSV
 * model. Notifications from both sub-models, and GetHistory progress from the reader, are
 * re-raised from this object, so listeners attach in one place. Each reader operation runs on a
 * new thread that copies the caller's culture. The call returns at once, and its results and
 * events arrive on that worker thread.
 */
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Utility;

using System.Threading;
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Data;
using Lid57xHistoryExtractor.Interfaces;
using Lid57xHistoryExtractor.Settings.Provider;

namespace Lid57xHistoryExtractor.Model
{
    public class HistoryExtractorModel : BaseModel
    {
        public const string GET_HISTORY = "GetHistory";
        public const string PROPERTY_DATASET = "DataSet";

        private ReaderDLLModel readerDll;
        private CsvModel csv;

        public HistoryDataRecordCollection DataSet
        {
            get
            {
                return dataSet;
            }
            set
            {
                dataSet = value;
            }
        }
        /// <summary>
        /// The same instance is kept for the model's lifetime. GetHistory and ClearDataSet change
        /// only its contents, and the export sorts it in place.
        /// </summary>
        private HistoryDataRecordCollection dataSet = new HistoryDataRecordCollection();

        public HistoryExtractorModel()
        {

            readerDll = new ReaderDLLModel();
            readerDll.Notify += new NotifyEventHandler(SubModel_Notify);
            readerDll.ProgressChanged += new ProgressEventHandler(SubModel_ProgressChanged);

            csv = new CsvModel();
            csv.Notify += new NotifyEventHandler(SubModel_Notify);
            
        }

        private void SubModel_Notify(object sender, NotifyEventArgs e)
        {
            OnNotify(e);
        }

        /// <summary>
        /// Only progress for the GET_HISTORY action is forwarded; any other action from the reader
        /// is dropped.
        /// </summary>
        private void SubModel_ProgressChanged(object sender, ProgressEventArgs e)
        {
            switch (e.Action)
            {
                case GET_HISTORY:
                    OnProgressChanged(GET_HISTORY, e.Progress, e.Goal);
                    break;
            }
        }

        public void ClearDataSet()
        {
            // Removes from the front until the collection is empty, then raises a data set change
            // so views rebuild.
            while (DataSet.Count > 0)
            {
                DataSet.RemoveAt(0);
            }

            OnPropertyChanged(PROPERTY_DATASET);
        }

        public void GetHistory()
        {
            var myThread = new Thread(new ThreadStart(delegate {
                // The old records are removed only after the whole history has been read. The new
                // ones are then added in the order the reader returned them.
                var data = readerDll.GetReaderHistory();
                while (DataSet.Count > 0)
                {
                    DataSet.RemoveAt(0);
                }
                for (int i = 0; i < data.Length; i++)
                {
                    DataSet.Add(data[i]);
                }

                // The row-number column's visibility follows ExportRowNumbers on every load. The
                // change event below is raised on this worker thread.
                DataSet.SetFieldVisibility(DataSet.GetIndexOfField(DataSet.RowNumber), AppSettingsProvider.Settings.ExportRowNumbers);
                OnPropertyChanged(PROPERTY_DATASET);
            })) { CurrentCulture = Thread.CurrentThread.CurrentCulture };
            myThread.Start();
        }

        public void SetDateTime()
        {
            var myThread = new Thread(new ThreadStart(delegate {
                readerDll.SetReaderDateTime();
            })) { CurrentCulture = Thread.CurrentThread.CurrentCulture };

            myThread.Start();
        }

        public void EnableSaveMode()
        {
            var myThread = new Thread(new ThreadStart(delegate {
                readerDll.EnableReaderSaveMode();
            })) { CurrentCulture = Thread.CurrentThread.CurrentCulture };

            myThread.Start();
        }

        public void DisableSaveMode()
        {
            var myThread = new Thread(new ThreadStart(delegate {
                readerDll.DisableReaderSaveMode();
            })) { CurrentCulture = Thread.CurrentThread.CurrentCulture };

            myThread.Start();
        }

        public void ClearHistory()
        {
            var myThread = new Thread(new ThreadStart(delegate
            {
                readerDll.ClearReaderHistory();
            })) { CurrentCulture = Thread.CurrentThread.CurrentCulture };

            myThread.Start();
        }

        /// <summary>
        /// The export sorts this same collection, so the records stay reordered afterwards and
        /// a data set change is raised for the grid to show them in that order.
        /// </summary>
        public void SaveFile(string filePath)
        {
            csv.SaveFile(filePath, dataSet);
            OnPropertyChanged(PROPERTY_DATASET);
        }

        public void DeleteRecordAtIndex(int recordIndex)
        {
            // Raises no data set change, so views are not told of the removal by this method.
            dataSet.RemoveAt(recordIndex);
        }
    }
}
