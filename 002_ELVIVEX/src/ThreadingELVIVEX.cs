/*
 * Lets code on any thread work with WinForms controls by running the work on the control's thread
 * through BazenObjekata.ProvjeraInvoke or Control.Invoke. The grid and combo box helpers rebind a
 * control to a new DataView over a named table of SQL.podaciDS. They log any exception through
 * SQL.LogExceptions and then return null. The value helper reads a combo box's selection.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ELVIVEX
{
    public static class ThreadingELVIVEX
    {
        /// <summary>
        /// Rebinds the grid to a fresh view of a copy of the shared table, taken on the grid's
        /// thread (other threads fill the shared table, and a grid bound to it changes its rows on
        /// theirs), carrying over filter, sort, selected row and scroll position; returns null if
        /// anything throws.
        /// </summary>
        public static DataView PostaviThreadSafetyNaDGV(DataGridView dgv, DataView view, string tabla)
        {
            DataView newView = null;
            try
            {
                BazenObjekata.ProvjeraInvoke(dgv, new MethodInvoker(() =>
                {
                    object _id = null;
                    // Filter and sort are read from the old view before it is replaced; a null
                    // view gives empty strings, meaning no filter and no sort.
                    string _filter = view != null ? view.RowFilter : string.Empty;
                    string _sort = view != null ? view.Sort : string.Empty;
                    if (dgv.SelectedRows.Count > 0)
                        _id = dgv.SelectedRows[0].Cells[0].Value;
                    int _firstRow = dgv.FirstDisplayedScrollingRowIndex;
                    newView = new DataView(SQL.podaciDS.Tables[tabla].Copy());
                    newView.RowFilter = _filter;
                    newView.Sort = _sort;
                    object id = _id;
                    dgv.DataSource = newView;
                    if (id == null)
                    {
                        // With no earlier selection, this clears the row the grid selects by
                        // default after rebinding.
                        if (dgv.SelectedRows.Count > 0)
                            dgv.SelectedRows[0].Selected = false;
                    }
                    else
                    {
                        for (int i = 0; i < dgv.Rows.Count; i++)
                        {
                            // Hidden rows are skipped, and the first visible match wins; the
                            // scroll position is restored only when a match is found, so with no
                            // match nothing is selected.
                            if (dgv.Rows[i].Visible && dgv.Rows[i].Cells[0].Value.Equals(id))
                            {
                                dgv.Rows[i].Selected = true;
                                dgv.FirstDisplayedScrollingRowIndex = _firstRow;
                                break;
                            }
                        }
                    }//else
                }));
            }
            catch (Exception e) { SQL.LogExceptions(e); }
            return newView;
        }
        public static DataView PostaviThreadSafetyNaComboBox(ComboBox cb, DataView view, string tabla)
        {
            DataView newView = null;
            try
            {
                BazenObjekata.ProvjeraInvoke(cb, new MethodInvoker(() =>
                {
                    object _id = cb.SelectedValue;
                    // Unlike the grid helper, this view wraps the shared table itself, not a copy.
                    newView = new DataView(SQL.podaciDS.Tables[tabla]);
                    object id = _id;
                    cb.DataSource = newView;
                    if (id != null)
                        cb.SelectedValue = _id;
                }));
            }
            catch (Exception e) { SQL.LogExceptions(e); }
            return newView;
        }
        public static object ThreadSafeComboBoxValue(ComboBox ctr)
        {
            object id = null;
            // Invoke blocks until the delegate has run on the control's thread, so id is set
            // before it is returned.
            if (ctr.InvokeRequired)
                ctr.Invoke(new MethodInvoker(() =>
                {
                    id = ctr.SelectedValue;
                }));
            else
                return ctr.SelectedValue;
            return id;
        }

    }//class
}
