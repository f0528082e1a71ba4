/*
 * Shows a grid of assets for the user to pick one, then reports the choice and an update flag to
 * the caller once the dialog is hidden. Before showing it, the caller fills it with SetText,
 * SetDataTable and SelectedRecordIndex. Afterwards the caller reads AssetSelected, UpdateDut and
 * CurrentMTag. The first grid column holds the mTag; it is hidden, but it is read on selection.
 * currentRow and count drive the counter label, and the checkbox state is kept per user in the
 * registry between loads and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Selmetra.XCal;
using Microsoft.Win32;

namespace Selmetra.MetrLink
{	
	internal partial class BrowseAssets : Form
    {
        #region Private fields

        /// <summary>
        /// Set only by the OK path and reset on each Load, so a cancelled showing reports false.
        /// </summary>
        private bool assetSelected = false;
        /// <summary>
        /// Copied from the checkbox only when OK succeeds, so it stays false if the user cancels.
        /// </summary>
        private bool updateDut = false;
        private int count = 0;
        private int currentRow = 0;
        /// <summary>
        /// Empty until a row is confirmed; then holds the hidden first-column value of that row.
        /// </summary>
        private string currentMtag = string.Empty;
        #endregion Private fields

        #region Constructor
        /// <summary>
        /// Constructor, called to create the asset browse form
        /// </summary>
        internal BrowseAssets()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Public methods
        internal void SetDataTable(DataTable dt)
        {
            AdapterGrid.DataSource = dt;
            // Goes through the property so the counter label updates at once, e.g. "1/12" for
            // twelve rows.
            Count = dt.Rows.Count;
            // Column 0 holds the mTag: it stays in the data for CurrentMTag but is not shown. The
            // check skips tables with no columns.
            if (AdapterGrid.Columns.Count > 0)
                AdapterGrid.Columns[0].Visible = false;
        }

        internal void SetText(string pipedLabels)
        {
            // A blank label string leaves the designer texts in place.
            if (pipedLabels.Trim().Length == 0) return;
            // The first three pipe-separated parts set, in order, the title, the checkbox text and
            // the button text.
            Text = CommonFunctions.QuoteExtract(pipedLabels, 0, 1, "|");
            checkUpdateCompass.Text = CommonFunctions.QuoteExtract(pipedLabels, 1, 2, "|");
            buttonOK.Text = CommonFunctions.QuoteExtract(pipedLabels, 2, 3, "|");
            
        }
        #endregion Public methods

        /// <summary>
        /// Flag indicating that the user selected an asset from the grid
        /// </summary>
        internal bool AssetSelected
        {
            get { return assetSelected; }
        }

        /// <summary>
        /// Indicates if the user wants to update the mTag information in the COMPASS database
        /// </summary>
        internal bool UpdateDut
        {
            get { return updateDut; }
        }

        internal int SelectedRecordIndex
        {
            get { return currentRow; }
            set
            {
                // Out-of-range indexes, such as -1 or any value on an empty grid, are ignored and
                // the current row stays as it was.
                if (value < 0 || value >= AdapterGrid.Rows.Count) 
                    return;
                SelectRow(value);
            }
        }

        internal string CurrentMTag
        {
            get { return currentMtag; }
        }
        #region Event Handling
        /// <summary>
        /// Handler for double clicking a grid row, take the mTag of that row and close this form (trigger the form to be hidden)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdapterGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            currentRow = e.RowIndex;
            currentMtag = Convert.ToString(AdapterGrid.Rows[currentRow].Cells[0].Value);
            // Reuses the OK path, so a double-click confirms the row the same way the button does.
            buttonOK_Click(null, null);
        }

        private void BrowseAssets_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the checkbox state on every close, whether or not an asset was chosen.
            SetRegSetting(checkUpdateCompass.Checked);
        }

        private void BrowseAssets_Load(object sender, EventArgs e)
        {
            assetSelected = false;
            checkUpdateCompass.Checked = GetRegSetting();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (currentRow < 0 || currentRow >= AdapterGrid.Rows.Count)
                return;
            currentMtag = Convert.ToString(AdapterGrid.Rows[currentRow].Cells[0].Value);
            assetSelected = true;
            updateDut = checkUpdateCompass.Checked;
            // Hides rather than closes, so ShowDialog returns while the form and its properties
            // stay readable by the caller.
            Hide();
        }
        #endregion Event Handling
        #region Private methods
        private void SelectRow(int rowNum)
        {
            try
            {
                AdapterGrid.Rows[rowNum].Selected = true;
                // Column 1 is used for the current cell because column 0 is hidden.
                AdapterGrid.CurrentCell = AdapterGrid.Rows[rowNum].Cells[1];
                CurrentRow = rowNum;
            }
            catch
            { }
        }

        private bool GetRegSetting()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey("Software\\Selmetra\\DHI\\Compass\\MET/TRACK Export"))
                {
                    if (key != null)
                    {
                        // Only the string "1" counts as on; a missing key, a missing value or a
                        // read error gives false.
                        return key.GetValue("Update DUT", "0").ToString() == "1";
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void SetRegSetting(bool updateDUT)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey("Software\\Selmetra\\DHI\\Compass\\MET/TRACK Export"))
                {
                    if (key != null)
                    {
                        // Stored as the strings "1" and "0", the form GetRegSetting reads back.
                        key.SetValue("Update DUT", updateDUT ? "1" : "0");
                    }
                }
            }
            catch
            { }
        }

        private int Count
        {
            get { return count; }
            set
            {
                count = value;
                UpdateCounter();
            }
        }

        private int CurrentRow
        {
            get { return currentRow; }
            set
            {
                currentRow = value;
                UpdateCounter();
            }
        }

        private void AdapterGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps currentRow in step with mouse or keyboard moves, so OK takes the row last
            // entered.
            CurrentRow = e.RowIndex;
        }

        private void UpdateCounter()
        {
            // Shown 1-based: currentRow 2 with count 5 reads "3/5".
            labelCounter.Text = (currentRow + 1) + "/" + count;
        }
        #endregion Private methods

    }
}
