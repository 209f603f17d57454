/*
 * Edits a table of three-field rows fetched from a data service. The rows are shown in a DataGrid
 * through a SortCollectionView whose Content list also holds one blank entry at its end, where the
 * user types a new row. Loading, sorting, editing, deleting, filtering and saving all keep that
 * trailing blank entry in place. Load, sort and filter steps log their timings to myTeOutput,
 * using myTime as the start mark. Service calls are asynchronous, so buttons are disabled until
 * the matching completion handler runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MappingDataEditor.DataServiceReference;
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;

namespace MappingDataEditor
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Separates the three fields of one row in the saved text; GetReturnTableContent separates
        /// rows with "\r\n".
        /// </summary>
        private const Char myInnerSeparator = ';';

        /// <summary>
        /// The grid binds to this view. Sorting, editing and saving expect the last entry of its
        /// Content to be the blank input row.
        /// </summary>
        private SortCollectionView<ReturnTableEntry> myReturnTableView;
        /// <summary>
        /// Holds the cell text from when editing began, so CellEditEnded can put back a Field1
        /// value that fails validation.
        /// </summary>
        private String myOldValue1 = null;
        /// <summary>
        /// Start mark of the step being timed; each timed step sets it and subtracts it to print
        /// "Secs.".
        /// </summary>
        private DateTime myTime;

        // These all deal with paged load
        private DataServiceClient myDscPage;
        /// <summary>
        /// Number of pages received in the current paged load; it is shown in myLaPagesLoaded and
        /// in the error text.
        /// </summary>
        private Int32 myPage;
        /// <summary>
        /// Rows asked for in each page; a page with fewer rows ends the load.
        /// </summary>
        private Int32 myPageSize;

        /// <summary>
        /// Filter prefix, captured when Filter is clicked, so later typing in the box changes
        /// nothing until the next click.
        /// </summary>
        private String myFilterString;


        public MainPage()
        {
            InitializeComponent();

            myTeOutput.Text = "Start: " + DateTime.Now.ToString("HH:mm:ss.fffff");

            myReturnTableView = new SortCollectionView<ReturnTableEntry>();
            // Sorts by Field1 ascending by default. The OnRefresh handler below does the actual
            // sorting.
            myReturnTableView.SortDescriptions.Add(new SortDescription("Field1", ListSortDirection.Ascending));
            myReturnTableView.OnRefresh += new EventHandler<RefreshEventArgs>(ReturnTableView_OnRefresh);
        }


        /// <summary>
        /// Only the first sort description is used. The blank row is taken off before sorting and
        /// added back afterwards, so it stays last.
        /// </summary>
        private void ReturnTableView_OnRefresh(object sender, RefreshEventArgs e)
        {
            if (myReturnTableView.SortDescriptions.Count > 0)
            {
                Object zSelectedItem;
                SortDescription zSortDescription;

                myTeOutput.Text = myTeOutput.Text +
                    "\r\nSort started: " + DateTime.Now.ToString("HH:mm:ss.fffff");
                myTime = DateTime.Now;

                // The selected item is kept as a reference, so after sorting the selection follows
                // the same row to its new position.
                zSelectedItem = myDGTable1.SelectedItem;
                zSortDescription = myReturnTableView.SortDescriptions[0];
                myReturnTableView.Content.RemoveAt(myReturnTableView.Content.Count - 1);

                if (myChGeneric.IsChecked == true)
                {
                    // The generic comparer only needs an instance of the row type, so an empty
                    // table sorts too.
                    myReturnTableView.Content.SortQuick(new GenericComparer<ReturnTableEntry>(
                        zSortDescription.PropertyName, zSortDescription.Direction == ListSortDirection.Ascending, StringComparison.CurrentCulture, new ReturnTableEntry()));
                }
                else
                {
                    // The non-generic path picks one of two fixed comparers by direction alone;
                    // the sort property name is not passed to them.
                    if (zSortDescription.Direction == ListSortDirection.Ascending)
                    {
                        myReturnTableView.Content.SortQuick(new Field1ComparerUp());
                    }
                    else
                    {
                        myReturnTableView.Content.SortQuick(new Field1ComparerDown());
                    }
                }

                // The selection is cleared before the change notice and set again after it, so the
                // grid ends with the same row selected.
                myDGTable1.SelectedItem = null;
                myReturnTableView.Content.Add(new ReturnTableEntry());
                myReturnTableView.FireCollectionChanged();

                myDGTable1.SelectedItem = zSelectedItem;

                var zTimeSpan = DateTime.Now - myTime;

                myTeOutput.Text = myTeOutput.Text +
                    "\r\nSort completed: " + DateTime.Now.ToString("HH:mm:ss.fffff") +
                    " Secs.:" + zTimeSpan.TotalSeconds;
            }
        }


        private void BuLoad_Click(object sender, RoutedEventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// The buttons stay disabled until dsc_CreateDemoDataCompleted runs, which happens whether
        /// creation succeeds or fails.
        /// </summary>
        private void BuCreate_Click(object sender, RoutedEventArgs e)
        {
            DataServiceClient zDsc = new DataServiceClient();
            zDsc.CreateDemoDataCompleted += dsc_CreateDemoDataCompleted;
            EnableButtons(false);
            zDsc.CreateDemoDataAsync();
        }


        private void dsc_CreateDemoDataCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Error creating demo data: " + e.Error.Message);
            }
            EnableButtons(true);
        }


        /// <summary>
        /// Each load uses a new client. The result arrives in dsc_GetReturnTableEntriesCompleted,
        /// which reports the time since myTime.
        /// </summary>
        internal void LoadData()
        {
            myTeOutput.Text = myTeOutput.Text +
                "\r\nLoad started: " + DateTime.Now.ToString("HH:mm:ss.fffff");
            myTime = DateTime.Now;

            DataServiceClient zDsc = new DataServiceClient();
            zDsc.GetReturnTableEntriesCompleted += new EventHandler<GetReturnTableEntriesCompletedEventArgs>(dsc_GetReturnTableEntriesCompleted);
            EnableButtons(false);
            zDsc.GetReturnTableEntriesAsync();
        }


        /// <summary>
        /// Switches the load, save, delete, paged-load and page-size controls together while a
        /// service call is outstanding.
        /// </summary>
        private void EnableButtons(Boolean pDoEnable)
        {
            myBuLoad.IsEnabled = pDoEnable;
            myBuSave.IsEnabled = pDoEnable;
            myBuDelete1.IsEnabled = pDoEnable;
            myBtLoadPaged.IsEnabled = pDoEnable;
            myTePageSize.IsEnabled = pDoEnable;
        }


        private void dsc_GetReturnTableEntriesCompleted(
            object sender, GetReturnTableEntriesCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Two timings are reported: the service round trip, then the time taken to fill
                // and bind the view.
                var zTimeSpan = DateTime.Now - myTime;

                myTeOutput.Text = myTeOutput.Text +
                    "\r\nLoad Service completed: " + DateTime.Now.ToString("HH:mm:ss.fffff") +
                    " Secs.:" + zTimeSpan.TotalSeconds;
                myTime = DateTime.Now;

                myReturnTableView.SetInitialContent(e.Result);
                // Appends the blank input row that the edit, sort and save code expect at the end.
                myReturnTableView.Content.Add(new ReturnTableEntry());
                myDGTable1.ItemsSource = myReturnTableView;
                
                zTimeSpan = DateTime.Now - myTime;

                myTeOutput.Text = myTeOutput.Text +
                    "\r\nSet ReturnTableView completed: " + DateTime.Now.ToString("HH:mm:ss.fffff") +
                    " Secs.:" + zTimeSpan.TotalSeconds;
                myTime = DateTime.Now;
            }
            else
            {
                MessageBox.Show("Error loading data for table 1: " + e.Error.ToString());
            }
            // Runs after both success and error, so the buttons never stay disabled.
            EnableButtons(true);
        }


        private Boolean ValidateReturnValue(String pNewValue)
        {
            // Accepts at most ten characters; an empty cell gives null, which is accepted.
            return ((pNewValue == null) || (pNewValue.Length <= 10));
        }


        /// <summary>
        /// Records the cell's text before editing so that a rejected value can be restored.
        /// </summary>
        private void DGTable1_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            myOldValue1 = ((TextBox)e.EditingElement).Text;
        }


        /// <summary>
        /// Finds the edited row in Content and checks only column 0. It then calls
        /// SetLastRowInTable1, because typing into the blank row fills it and a new blank row is
        /// needed.
        /// </summary>
        private void DGTable1_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e)
        {
            Int32 zColumnIndex;
            Int32 zRowIndex;
            String zNewValue;

            zColumnIndex = myDGTable1.Columns.IndexOf(e.Column);
            // The grid's row index differs from Content's under a filter, so the edited row's item
            // is looked up in Content.
            zRowIndex = myReturnTableView.Content.IndexOf((ReturnTableEntry)e.Row.DataContext);

            switch (zColumnIndex)
            {
                // Example: entering "ABCDEFGHIJK" (eleven characters) shows the message and sets
                // Field1 back to the text saved in myOldValue1.
                case 0:
                    zNewValue = myReturnTableView.Content[zRowIndex].Field1;
                    if (!ValidateReturnValue(zNewValue))
                    {
                        MessageBox.Show("The entered '" + zNewValue +
                            "' value had more than ten characters! This is not allowed.");
                        myReturnTableView.Content[zRowIndex].Field1 =
                            myOldValue1;
                    }
                    break;
                case 1:
                    zNewValue = myReturnTableView.Content[zRowIndex].Field2;
                    break;
                case 2:
                    zNewValue = myReturnTableView.Content[zRowIndex].ReturnValue;
                    break;
            }

            SetLastRowInTable1();
        }


        /// <summary>
        /// Writes one line per row as Field1;Field2;ReturnValue. Example: rows (A,B,1) and (C,D,2)
        /// plus the blank row give "A;B;1\r\nC;D;2". A null field appends nothing, so (A,null,1)
        /// gives "A;;1".
        /// </summary>
        private String GetReturnTableContent()
        {
            StringBuilder zSB;
            ReturnTableEntry zTE;

            // More than one entry means at least one data row besides the trailing blank row;
            // otherwise an empty string is saved.
            if ((myReturnTableView != null) && (myReturnTableView.Content.Count > 1))
            {
                zSB = new StringBuilder();

                // The first row is written before the loop, so "\r\n" appears only between rows
                // and never at the end.
                zTE = myReturnTableView.Content[0];
                zSB.Append(zTE.Field1);
                zSB.Append(myInnerSeparator);
                zSB.Append(zTE.Field2);
                zSB.Append(myInnerSeparator);
                zSB.Append(zTE.ReturnValue);

                // Stops before Count - 1, so the blank last entry is left out.
                for (Int32 i = 1; i < myReturnTableView.Content.Count - 1; i++)
                {
                    zTE = myReturnTableView.Content[i];
                    zSB.Append("\r\n");
                    zSB.Append(zTE.Field1);
                    zSB.Append(myInnerSeparator);
                    zSB.Append(zTE.Field2);
                    zSB.Append(myInnerSeparator);
                    zSB.Append(zTE.ReturnValue);
                }

                return zSB.ToString();
            }

            return "";
        }


        /// <summary>
        /// The button is re-enabled only in state_Completed; until then its label shows upload
        /// progress.
        /// </summary>
        private void BuSave_Click(object sender, RoutedEventArgs e)
        {
            UploadState zState;
            
            myBuSave.IsEnabled = false;
            myBuSave.Content = "Uploading: 0%";

            zState = new UploadState("ReturnTable", GetReturnTableContent());
            zState.ProgressChanged += state_ProgressChanged;
            zState.Completed += state_Completed;
            zState.StartUpload();
        }


        void state_ProgressChanged(object sender, ProgressEventArgs e)
        {
            // Rounds to whole percent, so 42.6 shows as "Uploading: 43%".
            myBuSave.Content = "Uploading: " + Math.Round(e.Progress) + "%";
        }


        void state_Completed(object sender, CompleteCompletedEventArgs e)
        {
            myBuSave.Content = "Save";
            myBuSave.IsEnabled = true;
            // Failure is either an error or a false Result; the error text is added only when an
            // error is present.
            if ((e.Error != null) || !e.Result)
            {
                MessageBox.Show("Error saving table 1" + ((e.Error != null) ? ": " + e.Error.Message : "."));
            }
        }


        private void BuDelete1_Click(object sender, RoutedEventArgs e)
        {
            Int32 zSelectedIndex;

            // The upper bound guards against a selection index past the end of the view; the blank
            // input row, always last, is not deleted.
            if ((myDGTable1.SelectedIndex >= 0) && (myDGTable1.SelectedIndex < myReturnTableView.Count) &&
                (myDGTable1.SelectedItem != myReturnTableView[myReturnTableView.Count - 1]))
            {
                zSelectedIndex = myDGTable1.SelectedIndex;
                myReturnTableView.Remove((ReturnTableEntry)myDGTable1.SelectedItem);
                // Keeps the same index so the next row becomes selected. Example: with three items
                // and the middle one selected, after removal index 1 is the former last item. The
                // index moves back one only if it now falls past the end.
                if (zSelectedIndex >= myReturnTableView.Count)
                {
                    zSelectedIndex--;
                }
                if (zSelectedIndex >= 0)
                {
                    myDGTable1.SelectedIndex = zSelectedIndex;
                }
            }
        }


        /// <summary>
        /// Keeps Content ending with a blank row. One is added if Content is empty or its last
        /// entry has any non-empty field; a single call adds at most one row.
        /// </summary>
        private void SetLastRowInTable1()
        {
            ReturnTableEntry zTE;

            if (myReturnTableView.Content.Count > 0)
            {
                zTE = myReturnTableView.Content[myReturnTableView.Content.Count - 1];
                if (!String.IsNullOrEmpty(zTE.Field1) || !String.IsNullOrEmpty(zTE.Field2) || !String.IsNullOrEmpty(zTE.ReturnValue))
                {
                    myReturnTableView.Content.Add(new ReturnTableEntry());
                }
            }
            else
            {
                myReturnTableView.Content.Add(new ReturnTableEntry());
            }
        }


        private void BuFilter_Click(object sender, RoutedEventArgs e)
        {
            myTeOutput.Text = myTeOutput.Text +
                "\r\nFilter started: " + DateTime.Now.ToString("HH:mm:ss.fffff");
            myTime = DateTime.Now;

            myFilterString = myTeFilter.Text;

            // An empty filter box removes the filter, showing all rows again.
            if (!String.IsNullOrEmpty(myFilterString))
            {
                myReturnTableView.Filter = FilterCallback;
            }
            else
            {
                myReturnTableView.Filter = null;
            }

            // The grid is notified after the filter is swapped, so it re-reads the view.
            myReturnTableView.FireCollectionChanged();

            var zTimeSpan = DateTime.Now - myTime;

            myTeOutput.Text = myTeOutput.Text +
                "\r\nFilter completed: " + DateTime.Now.ToString("HH:mm:ss.fffff") +
                " Secs.:" + zTimeSpan.TotalSeconds;
        }


        /// <summary>
        /// A row passes if any non-empty field starts with the prefix; the StartsWith check is
        /// case-sensitive. A row whose fields are all empty passes, so the blank input row stays
        /// visible. Example with prefix "Ab": ("X", "", "Abz") passes, ("X", "", "") fails, and
        /// ("abc", "", "") fails.
        /// </summary>
        private Boolean FilterCallback(Object pItem)
        {
            ReturnTableEntry zTE;
            Boolean zReturnValue;

            zTE = (ReturnTableEntry)pItem;
            zReturnValue = true;

            if (!String.IsNullOrEmpty(zTE.Field1))
            {
                if (zTE.Field1.StartsWith(myFilterString))
                {
                    return true;
                }

                zReturnValue = false;
            }

            if (!String.IsNullOrEmpty(zTE.Field2))
            {
                if (zTE.Field2.StartsWith(myFilterString))
                {
                    return true;
                }

                zReturnValue = false;
            }

            if (!String.IsNullOrEmpty(zTE.ReturnValue))
            {
                if (zTE.ReturnValue.StartsWith(myFilterString))
                {
                    return true;
                }

                zReturnValue = false;
            }

            return zReturnValue;
        }


        private void myBtLoadPaged_Click(object sender, RoutedEventArgs e)
        {
            // A page size that is not a whole number above zero is refused before anything is
            // cleared; zero would ask for empty pages without end.
            if (!Int32.TryParse(myTePageSize.Text, out myPageSize) || (myPageSize <= 0))
            {
                MessageBox.Show("The page size must be a whole number above zero.");
                return;
            }
            // Clears the view and unbinds the grid, so the grid is not refreshed for every added
            // page.
            myReturnTableView.Clear();
            EnableButtons(false);
            myDGTable1.ItemsSource = null;

            // The client is kept in a field so that the completion handler can ask for the next
            // page on it.
            myDscPage = new DataServiceClient();
            myPage = 0;
            myDscPage.GetOnePageCompleted += new EventHandler<GetOnePageCompletedEventArgs>(myDscPage_GetOnePageCompleted);

            // The offset is Content.Count, so each request continues after the rows already held.
            myDscPage.GetOnePageAsync(myReturnTableView.Content.Count, myPageSize);
        }


        /// <summary>
        /// Requests the next page after each reply until a page is null or short. Example with page
        /// size 100: 250 rows arrive as 100, 100 and 50, ending after three pages. With 200 rows, a
        /// third page with zero rows ends the load.
        /// </summary>
        private void myDscPage_GetOnePageCompleted(object sender, GetOnePageCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                myPage++;
                myLaPagesLoaded.Content = "Pages loaded: " + myPage;
                Boolean zIsLast = ((e.Result == null) || (e.Result.Count < myPageSize));

                if (e.Result != null)
                {
                    for (int i = 0; i < e.Result.Count; i++)
                    {
                        myReturnTableView.Add(e.Result[i]);
                    }
                }

                // The blank input row is added and the grid is bound again only once the last page
                // has arrived.
                if (zIsLast)
                {
                    EnableButtons(true);
                    myReturnTableView.Content.Add(new ReturnTableEntry());
                    myDGTable1.ItemsSource = myReturnTableView;
                }
                else
                {
                    myDscPage.GetOnePageAsync(myReturnTableView.Content.Count, myPageSize);
                }
            }
            else
            {
                // myPage counts completed pages, so a failure on the first request reports page 0.
                // The grid stays unbound after an error.
                MessageBox.Show("Error loading page " + myPage +
                    ":\r\n" + e.Error.Message);
                EnableButtons(true);
            }
        }
    }
}
