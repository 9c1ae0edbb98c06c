/*
 * Shows a HistoryDataRecordCollection in a grid and removes records through the grid's rows.
 * RefreshData rebuilds every column and row from the collection on each call. It keeps only fields
 * that are marked visible and have data in some record. SetDataCollection and DeleteSelectedRows
 * both end by calling it, so the grid always mirrors the collection's current contents and
 * visibility flags.
 */
using System.Linq;
using System.Windows.Forms;
using Lid57xHistoryExtractor.Data.Collection;


namespace Lid57xHistoryExtractor.Controls
{
    class HistoryDataGridView : DataGridView
    {
        /// <summary>
        /// Null until SetDataCollection is called; RefreshData does nothing while it is null.
        /// </summary>
        private HistoryDataRecordCollection dataCollection;

        public void SetDataCollection(HistoryDataRecordCollection dataCollection)
        {
            this.dataCollection = dataCollection;
            RefreshData();
        }

        public void RefreshData()
        {
            if (dataCollection != null)
            {
                this.SuspendLayout();
                this.Rows.Clear();
                this.Columns.Clear();

                for (int i = 0; i < dataCollection.ColumnCount; i++)
                {
                    if (dataCollection.GetFieldVisibility(i) && dataCollection.AnyRowHasDataForColumn(i))
                    {
                        this.Columns.Add(dataCollection.GetFieldIdentifier(i), dataCollection.GetFieldName(i));
                    }
                }

                bool tagCodeColumnOnly = false;
                // When no field passes the visibility and data test, the grid falls back to a
                // single transponder code column, so the records still appear as rows.
                if (this.Columns.Count == 0)
                {
                    Columns.Add("Transponder code", dataCollection.GetFieldName("Transponder code"));
                    tagCodeColumnOnly = true;
                }

                for (var i = 0; i < dataCollection.Count; i++)
                {
                    Rows.Add();
                    // The record's index stays with its row when the user sorts the grid.
                    Rows[i].Tag = i;
                    if (!tagCodeColumnOnly)
                    {
                        // A value goes to grid column (field index minus hidden fields before it):
                        // with field 1 hidden, field 2 lands in column 1. This test must match the
                        // column loop above, or values shift into the wrong columns.
                        int skippedFields = 0;
                        for (var j = 0; j < dataCollection.ColumnCount; j++)
                        {
                            if (dataCollection.GetFieldVisibility(j) && dataCollection.AnyRowHasDataForColumn(j))
                            {
                                this[j - skippedFields, i].Value = dataCollection.GetItemFieldValue(i, j);
                            }
                            else
                            {
                                skippedFields++;
                            }
                        }
                    }
                    else
                    {
                        this[0, i].Value = dataCollection.GetItemFieldValue(i, "Transponder code");
                    }
                }
                this.ResumeLayout();
                this.Refresh();
            }
        }

        /// <summary>
        /// Each row's Tag holds its record index (rows are added in collection order), which a sort
        /// of the grid by a column does not change.
        /// </summary>
        public void DeleteSelectedRows()
        {
            // Removing from the highest index down keeps the pending indices valid. With records 2
            // and 5 selected, 5 goes first; removing 2 first would move record 5 to index 4.
            foreach (DataGridViewRow row in SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => (int)r.Tag))
            {
                dataCollection.RemoveAt((int)row.Tag);
            }
            // The rebuild gives every remaining row a fresh index tag that matches the shortened
            // collection.
            RefreshData();
        }
    }
}
