/*
 * Shows the shared statistics as Counter/Value rows and keeps them current. A 500 ms Windows Forms
 * timer calls RefreshCounts on the UI thread, and the Reset button clears the statistics and
 * redraws at once. RefreshCounts rebuilds the wanted rows each time, then trims, appends or
 * rewrites list items in place. The form only reads the clsCommStatistics object it is given,
 * except on Reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// The counters the main window's clsCommStatistics keeps: all transactions, the good ones,
    /// the count of each failing result and the last result. ResultChanged fires only when the
    /// result changes, so a timer refreshes the view while the window is open.
    /// </summary>
    public class FormCommStatistics : Form
    {
        /// <summary>
        /// This is the caller's object, not a copy, so counts kept elsewhere show up on the next
        /// tick.
        /// </summary>
        private clsCommStatistics _Statistics;
        private ListView listViewCounts;
        private Timer RefreshTimer;

        public FormCommStatistics(clsCommStatistics Statistics)
        {
            _Statistics = Statistics;

            Name = "FormCommStatistics";
            Text = "Comm Statistics";
            ClientSize = new Size(420, 300);

            listViewCounts = new ListView();
            listViewCounts.Name = "listViewCounts";
            listViewCounts.View = View.Details;
            listViewCounts.FullRowSelect = true;
            listViewCounts.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewCounts.Columns.Add("Counter", 200);
            listViewCounts.Columns.Add("Value", 180);
            listViewCounts.SetBounds(12, 12, 396, 240);
            listViewCounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(listViewCounts);

            Button buttonReset = new Button();
            buttonReset.Text = "Reset";
            buttonReset.SetBounds(12, 262, 100, 28);
            buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // Redrawing right after Reset avoids waiting up to one timer interval for the zeroed
            // counts to appear.
            buttonReset.Click += (s, e) => { _Statistics.Reset(); RefreshCounts(); };
            Controls.Add(buttonReset);

            RefreshTimer = new Timer();
            RefreshTimer.Interval = 500;
            RefreshTimer.Tick += (s, e) => RefreshCounts();
            RefreshTimer.Start();
            // The timer is disposed with the form so it stops ticking after the window closes.
            Disposed += (s, e) => RefreshTimer.Dispose();

            RefreshCounts();
        }

        /// <summary>
        /// Rewrites the rows from the statistics; rows whose text is unchanged are left alone so
        /// the list does not flicker.
        /// </summary>
        internal void RefreshCounts()
        {
            // The rows are two fixed counters, one row per failing result kind present in
            // ResultCounts, then the last result and last error. For example, two failing kinds
            // give six rows, so the row count can grow between ticks.
            List<string[]> Rows = new List<string[]>();
            Rows.Add(new string[] { "Transactions", _Statistics.Transactions.ToString() });
            Rows.Add(new string[] { "Good transactions", _Statistics.GoodTransactions.ToString() });
            foreach (KeyValuePair<clsModbusMaster.RESULT, int> Item in _Statistics.ResultCounts)
            {
                // SUCCESS entries are left out of the per-result rows, so only failing kinds are
                // listed.
                if (Item.Key != clsModbusMaster.RESULT.SUCCESS)
                    Rows.Add(new string[] { Item.Key.ToString(), Item.Value.ToString() });
            }
            clsModbusMaster.RESULT Last = _Statistics.LastModbusResult;
            Rows.Add(new string[] { "Last result", (Last == clsModbusMaster.RESULT.SUCCESS) ? "SUCCESS" : Last.ToString() });
            Rows.Add(new string[] { "Last error", _Statistics.LastErrorDescription });

            listViewCounts.BeginUpdate();
            // Extra trailing items are removed first, so the loop below only ever appends at the
            // end or updates an existing index.
            while (listViewCounts.Items.Count > Rows.Count)
                listViewCounts.Items.RemoveAt(listViewCounts.Items.Count - 1);
            for (int i = 0; i < Rows.Count; i++)
            {
                // When i reaches the item count, the row is new and is appended. Its two-element
                // array supplies the SubItems[1] that later updates rely on.
                if (i == listViewCounts.Items.Count)
                    listViewCounts.Items.Add(new ListViewItem(Rows[i]));
                else if (listViewCounts.Items[i].Text != Rows[i][0] || listViewCounts.Items[i].SubItems[1].Text != Rows[i][1])
                {
                    listViewCounts.Items[i].Text = Rows[i][0];
                    listViewCounts.Items[i].SubItems[1].Text = Rows[i][1];
                }
            }
            listViewCounts.EndUpdate();
        }
    }
}
