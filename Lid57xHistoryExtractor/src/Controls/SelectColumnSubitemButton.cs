/*
 * A menu entry that switches one field of a HistoryDataRecordCollection between shown and hidden.
 * It keeps the choice in the app settings' VisibleColumns list. The constructor takes the starting
 * state from that list, and a click inverts the collection's current state. Both paths end in
 * UpdateVisibility, which writes the state into the collection, sets or clears the check image and
 * rebuilds the whole grid. So creating each button also triggers a full grid refresh.
 */
using DevComponents.DotNetBar;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Properties;
using Lid57xHistoryExtractor.Settings;
using Lid57xHistoryExtractor.Settings.Provider;
using System.Collections.Generic;
using System.Linq;

namespace Lid57xHistoryExtractor.Controls
{
    class SelectColumnSubitemButton : ButtonItem
    {
        private int fieldIndex;
        private HistoryDataRecordCollection dataCollection;
        private AppSettings settings;
        private string fieldIdentifier = "";
        private bool visibility = true;
        private HistoryDataGridView dataGrid;

        public SelectColumnSubitemButton(HistoryDataRecordCollection dataCollection, int fieldIndex, HistoryDataGridView dataGrid)
        {
            Text = dataCollection.GetFieldName(fieldIndex);
            fieldIdentifier = dataCollection.GetFieldIdentifier(fieldIndex);
            // This image reflects the collection's state. UpdateVisibility at the end of the
            // constructor replaces it with the image for the saved setting.
            Image = dataCollection.GetFieldVisibility(fieldIndex) ? Properties.Resources.accept : null;
            ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            ButtonStyle = eButtonStyle.TextOnlyAlways;
            ImageFixedSize = new System.Drawing.Size(16, 16);
            this.dataCollection = dataCollection;
            this.fieldIndex = fieldIndex;
            this.dataGrid = dataGrid;
            Click += Clicked;
            // The saved setting overrides the collection's current state. A column counts as
            // visible when a saved entry is its identifier.
            settings = AppSettingsProvider.Settings;
            // look for existing setting
            if (settings.VisibleColumns.Contains(fieldIdentifier))
            {
                visibility = true;
            }
            else
            {
                visibility = false;
            }
            UpdateVisibility();

        }

        private void Clicked(object sender, System.EventArgs e)
        {

            // The new state is the inverse of what the collection currently holds for this field,
            // not of the local visibility field.
            visibility = !dataCollection.GetFieldVisibility(fieldIndex);
            // Adding and removing use exact matches, as the lookup in the constructor does. The
            // edited list is assigned back as a new array.
            var items = settings.VisibleColumns.ToList();
            // The Contains checks keep duplicates out of the saved list and leave it unchanged
            // when it already agrees with the new state.
            if (visibility && !items.Contains(fieldIdentifier))
            {
                items.Add(fieldIdentifier);
            }
            else if (!visibility && items.Contains(fieldIdentifier))
            {
                items.Remove(fieldIdentifier);
            }
            settings.VisibleColumns = items.ToArray();
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            dataCollection.SetFieldVisibility(fieldIndex, visibility);
            Image = visibility ? Properties.Resources.accept : null;
            dataGrid.RefreshData();
            // The parent is set expanded again with popup animation off, then its previous
            // animation is restored, so the submenu shows again at once after the click.
            var parent = Parent as ButtonItem;
            if (parent != null)
            {
                var previousAnimation = parent.PopupAnimation;
                parent.PopupAnimation = ePopupAnimation.None;
                parent.Expanded = true;
                parent.PopupAnimation = previousAnimation;
            }
        }
    }
}
