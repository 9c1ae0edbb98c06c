/*
 * Sits between the window and a HistoryExtractorModel that it creates itself. It re-raises the
 * model's Notify, ProgressChanged and data set PropertyChanged events through OnViewThread, and
 * passes the window's commands straight on to the model. Two flags tie a command to the event that
 * ends it. StartDownloadHistory makes the next data set change arrive as HistoryDownloaded.
 * ClearReaderHistory makes the next notification also raise HistoryCommunicationDone.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Interfaces;
using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.View;

namespace Lid57xHistoryExtractor.Viewmodel
{
    /// <summary>
    /// Between MainForm and the model: passes the window's commands on and raises the model's
    /// events (which come from worker threads) on the window's thread.
    /// </summary>
    internal class MainFormViewmodel : Notifier
    {
        public event DataSetChangedEventHandler HistoryDownloaded;
        public event DataSetChangedEventHandler DataSetChanged;
        public event ProgressEventHandler HistoryDownloadProgressChanged;
        public event NotifyEventHandler HistoryCommunicationDone;

        private MainForm view;
        private HistoryExtractorModel model;

        // A data set change ends the download while this is set, else it is a change of the table.
        private bool downloadPending;

        // The next notification ends the reader's clear command.
        private bool clearPending;

        public MainFormViewmodel(MainForm view)
        {
            this.view = view;
            model = new HistoryExtractorModel();
            model.Notify += Model_Notify;
            model.ProgressChanged += Model_ProgressChanged;
            model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Runs the action on the window's thread and waits for it.
        /// </summary>
        private void OnViewThread(MethodInvoker action)
        {
            // Invoke blocks the worker thread until the action has run on the window's thread.
            // When the caller is already on that thread, the action runs directly.
            if (view.InvokeRequired)
            {
                view.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void Model_Notify(object sender, NotifyEventArgs e)
        {
            OnViewThread(delegate
            {
                // The flag is checked and cleared on the window's thread, so only the first
                // notification after ClearReaderHistory raises HistoryCommunicationDone. OnNotify
                // runs for that notification as well.
                if (clearPending)
                {
                    clearPending = false;
                    if (HistoryCommunicationDone != null)
                    {
                        HistoryCommunicationDone(this, e);
                    }
                }
                OnNotify(e);
            });
        }

        private void Model_ProgressChanged(object sender, ProgressEventArgs e)
        {
            OnViewThread(delegate
            {
                if (HistoryDownloadProgressChanged != null)
                {
                    HistoryDownloadProgressChanged(this, e);
                }
            });
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the data set property is relayed; other property names from the model are
            // dropped here.
            if (e.PropertyName == HistoryExtractorModel.PROPERTY_DATASET)
            {
                OnViewThread(delegate
                {
                    // After StartDownloadHistory, the first data set change goes to
                    // HistoryDownloaded and clears the flag. Every later change goes to
                    // DataSetChanged.
                    DataSetChangedEventHandler handler = downloadPending ? HistoryDownloaded : DataSetChanged;
                    downloadPending = false;
                    if (handler != null)
                    {
                        handler(this, model.DataSet);
                    }
                });
            }
        }

        public void StartDownloadHistory()
        {
            // Set before GetHistory, so the flag is already in place if the model reports its data
            // set change right away.
            downloadPending = true;
            model.GetHistory();
        }

        public HistoryDataRecordCollection GetDataSet()
        {
            return model.DataSet;
        }

        public void ClearTableData()
        {
            model.ClearDataSet();
        }

        public void ClearReaderHistory()
        {
            clearPending = true;
            model.ClearHistory();
        }

        public void SetReaderDateTime()
        {
            model.SetDateTime();
        }

        public void EnableReaderSaveMode()
        {
            model.EnableSaveMode();
        }

        public void DisableReaderSaveMode()
        {
            model.DisableSaveMode();
        }

        public void SaveFile(string filePath)
        {
            model.SaveFile(filePath);
        }
    }
}
